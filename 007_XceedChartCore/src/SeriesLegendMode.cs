namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies what a series shows in the legend.
	/// </summary>
	public enum SeriesLegendMode
	{
		/// <summary>
		/// Nothing.
		/// </summary>
		None = 0,
		/// <summary>
		/// One item with the name of the series.
		/// </summary>
		Auto = 1,
		/// <summary>
		/// One item for each data point.
		/// </summary>
		ByData = 2,
		/// <summary>
		/// The custom items of the series.
		/// </summary>
		Custom = 3
	}
}
