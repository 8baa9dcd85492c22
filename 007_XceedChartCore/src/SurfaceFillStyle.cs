namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how a surface is filled.
	/// </summary>
	public enum SurfaceFillStyle
	{
		/// <summary>
		/// With the fill effect of the series.
		/// </summary>
		Uniform,
		/// <summary>
		/// With the colours of the palette, by value.
		/// </summary>
		Zone
	}
}
