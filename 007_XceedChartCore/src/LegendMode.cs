namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how a legend gets its items.
	/// </summary>
	public enum LegendMode
	{
		/// <summary>
		/// The legend shows no items.
		/// </summary>
		None,
		/// <summary>
		/// The legend shows the items of the series of its charts.
		/// </summary>
		Automatic,
		/// <summary>
		/// The legend shows the items that its owner adds to it.
		/// </summary>
		Manual
	}
}
