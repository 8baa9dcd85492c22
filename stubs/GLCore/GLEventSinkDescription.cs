// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// An entry of the image map: the event sink and the id of an object.
	/// </summary>
	public class GLEventSinkDescription
	{
		public IObjectEventSink ObjectEventSink;
		public int ID;

		public GLEventSinkDescription()
		{
		}
	}
}
