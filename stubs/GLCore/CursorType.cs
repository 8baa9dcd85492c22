// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The cursor shown over an object.
	/// </summary>
	public enum CursorType
	{
		Crosshair,
		Hand,
		Help,
		IBeam,
		Move,
		SizeNESW,
		SizeNS,
		SizeNWSE,
		SizeWE,
		UpArrow,
		Wait
	}
}
