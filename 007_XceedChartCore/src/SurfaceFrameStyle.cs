namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the frame drawn on a surface.
	/// </summary>
	public enum SurfaceFrameStyle
	{
		/// <summary>
		/// Mesh lines.
		/// </summary>
		Mesh,
		/// <summary>
		/// Contour lines.
		/// </summary>
		Contour,
		/// <summary>
		/// Mesh and contour lines.
		/// </summary>
		MeshContour
	}
}
