// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Variant of a gradient style; the values are the panel indexes of the variant selector
	/// (four panels, two for FromCenter).
	/// </summary>
	public enum GradientVariant
	{
		Variant1,
		Variant2,
		Variant3,
		Variant4
	}
}
