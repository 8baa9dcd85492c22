namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how an axis const line is drawn.
	/// </summary>
	public enum ConstLineStyle
	{
		/// <summary>
		/// A line.
		/// </summary>
		Line,
		/// <summary>
		/// A plane.
		/// </summary>
		Plane
	}
}
