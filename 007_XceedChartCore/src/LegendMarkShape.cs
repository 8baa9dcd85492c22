namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the shape of the mark drawn beside a legend item.
	/// </summary>
	public enum LegendMarkShape
	{
		/// <summary>
		/// No mark.
		/// </summary>
		None,
		/// <summary>
		/// A rectangle.
		/// </summary>
		Rectangle
	}
}
