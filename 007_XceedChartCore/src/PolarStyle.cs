namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how a polar series is drawn.
	/// </summary>
	public enum PolarStyle
	{
		/// <summary>
		/// A line joins the data points.
		/// </summary>
		Line,
		/// <summary>
		/// The area enclosed by the data points is filled.
		/// </summary>
		FilledArea
	}
}
