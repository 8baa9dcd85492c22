namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies which data points show a data label.
	/// </summary>
	public enum DataLabelsMode
	{
		/// <summary>
		/// No data point shows a label.
		/// </summary>
		None = 0,
		/// <summary>
		/// Every data point shows a label.
		/// </summary>
		Every = 1
	}
}
