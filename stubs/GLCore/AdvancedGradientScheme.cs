// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Predefined advanced gradient schemes, in the order of the fill effect editor's list
	/// (which puts "Custom" before them). ags3D is the default built-in scheme, the first one.
	/// </summary>
	public enum AdvancedGradientScheme
	{
		WhiteOnBlack,
		WhiteOnRed,
		WhiteOnGreen,
		WhiteOnBlue,
		Red,
		Green,
		Blue,
		Sunset,
		NightFall1,
		NightFall2,
		Ocean1,
		Ocean2,
		Ocean3,
		Ocean4,
		CalmWater1,
		CalmWater2,
		Desert1,
		Desert2,
		Fire1,
		Fire2,
		Fog1,
		Fog2,
		Mahogany1,
		Mahogany2,
		ags3D = WhiteOnBlack
	}
}
