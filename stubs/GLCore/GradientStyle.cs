// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Direction of a two colour gradient; the order follows the style buttons of the fill effect editor.
	/// </summary>
	public enum GradientStyle
	{
		Horizontal,
		Vertical,
		DiagonalUp,
		DiagonalDown,
		FromCorner,
		FromCenter
	}
}
