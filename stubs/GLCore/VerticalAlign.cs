// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Vertical alignment of a text relative to its anchor.
	/// </summary>
	public enum VerticalAlign
	{
		Top,
		Center,
		Bottom
	}
}
