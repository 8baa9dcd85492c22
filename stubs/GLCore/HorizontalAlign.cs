// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Horizontal alignment of a text relative to its anchor.
	/// </summary>
	public enum HorizontalAlign
	{
		Left,
		Center,
		Right
	}
}
