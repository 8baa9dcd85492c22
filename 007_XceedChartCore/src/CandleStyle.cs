namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how the data points of a stock series are drawn.
	/// </summary>
	public enum CandleStyle
	{
		/// <summary>
		/// Candles with a box body.
		/// </summary>
		Bar,
		/// <summary>
		/// High-low-close sticks.
		/// </summary>
		Stick
	}
}
