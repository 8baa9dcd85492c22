// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// How a texture is laid on the area it fills.
	/// </summary>
	public enum MapLayout
	{
		Stretched
	}
}
