namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies where the data labels of a pie series are placed.
	/// </summary>
	public enum PieLabelMode
	{
		/// <summary>
		/// At the centre of the slice.
		/// </summary>
		Center,
		/// <summary>
		/// At the rim of the slice.
		/// </summary>
		Rim,
		/// <summary>
		/// Outside the pie, joined to the slice by an arrow line.
		/// </summary>
		Spider
	}
}
