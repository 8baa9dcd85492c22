namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the shape of a point or a bubble.
	/// </summary>
	public enum PointStyle
	{
		/// <summary>
		/// A box.
		/// </summary>
		Bar,
		/// <summary>
		/// An ellipse.
		/// </summary>
		Ellipse,
		/// <summary>
		/// A sphere.
		/// </summary>
		Sphere,
		/// <summary>
		/// Shapes drawn with the primitive of the bar style of the same name.
		/// </summary>
		Cone,
		InvertedCone,
		Pyramid,
		InvertedPyramid,
		Cylinder,
		/// <summary>
		/// Shapes the renderer draws as a box.
		/// </summary>
		Cross,
		Diamond,
		HexagonalPrism,
		InverseCylinderCenter,
		Plus,
		Star,
		Tetrahedron,
		Triangle
	}
}
