namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how the segments of a line series are drawn.
	/// </summary>
	public enum LineSeriesStyle
	{
		/// <summary>
		/// Plain lines.
		/// </summary>
		Line,
		/// <summary>
		/// Flat tapes with a depth.
		/// </summary>
		Tape,
		/// <summary>
		/// Cylindrical tubes.
		/// </summary>
		Tube,
		/// <summary>
		/// Ellipsoids between the points.
		/// </summary>
		Ellipsoid
	}
}
