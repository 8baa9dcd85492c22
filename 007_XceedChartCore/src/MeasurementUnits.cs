namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the units in which a size is given.
	/// </summary>
	public enum MeasurementUnits
	{
		/// <summary>
		/// Units of the axis scale.
		/// </summary>
		Scale,
		/// <summary>
		/// Units of the chart model space.
		/// </summary>
		Model
	}
}
