namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the shape of the pie slices.
	/// </summary>
	public enum PieStyle
	{
		/// <summary>
		/// Plain slices.
		/// </summary>
		Pie,
		/// <summary>
		/// Slices with smoothed edges.
		/// </summary>
		SmoothEdgePie,
		/// <summary>
		/// Torus segments.
		/// </summary>
		Torus
	}
}
