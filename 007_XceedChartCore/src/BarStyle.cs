namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the shape of a bar.
	/// </summary>
	public enum BarStyle
	{
		/// <summary>
		/// A box.
		/// </summary>
		Bar,
		/// <summary>
		/// A cone.
		/// </summary>
		Cone,
		/// <summary>
		/// A cone with its tip at the origin.
		/// </summary>
		InvertedCone,
		/// <summary>
		/// A pyramid.
		/// </summary>
		Pyramid,
		/// <summary>
		/// A pyramid with its tip at the origin.
		/// </summary>
		InvertedPyramid,
		/// <summary>
		/// A cylinder.
		/// </summary>
		Cylinder,
		/// <summary>
		/// A box with smoothed edges.
		/// </summary>
		SmoothEdgeBar,
		/// <summary>
		/// An ellipsoid.
		/// </summary>
		Ellipsoid
	}
}
