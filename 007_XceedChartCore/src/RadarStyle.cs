namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how a radar series is drawn.
	/// </summary>
	public enum RadarStyle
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
