namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Specifies the shape of a backplane.
	/// </summary>
	public enum BackplaneStyle
	{
		/// <summary>
		/// The values follow the shape list of the backplane editor, which casts its index.
		/// </summary>
		Rectangle			= 0,
		Ellipse				= 1,
		Circle				= 2,
		CutEdgeRectangle	= 3,
		SmoothEdgeRectangle	= 4
	}
}
