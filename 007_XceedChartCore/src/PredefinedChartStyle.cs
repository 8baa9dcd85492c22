namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the predefined orientation of a chart.
	/// </summary>
	public enum PredefinedChartStyle
	{
		/// <summary>
		/// Vertical bars: the value axis is vertical.
		/// </summary>
		Vertical,
		/// <summary>
		/// Horizontal bars growing to the right.
		/// </summary>
		HorizontalLeft,
		/// <summary>
		/// Horizontal bars growing to the left.
		/// </summary>
		HorizontalRight
	}
}
