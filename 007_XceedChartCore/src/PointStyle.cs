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
		Sphere
	}
}
