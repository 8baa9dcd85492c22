// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A pie slice with rounded edges; the stand-in draws it as a plain slice.
	/// </summary>
	public class GLSmoothEdgePie : GLSegmentPrimitive
	{
		public int EdgePercent;

		public GLSmoothEdgePie(GLDevice device) : base(device)
		{
		}
	}
}
