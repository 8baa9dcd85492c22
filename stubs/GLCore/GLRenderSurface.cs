// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Drawing;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The surface the device renders into.
	/// </summary>
	public class GLRenderSurface
	{
		Size m_SurfaceDimensions = new Size(1, 1);

		/// <summary>
		/// Size in pixels of the surface being (or last) rendered.
		/// </summary>
		public Size SurfaceDimensions
		{
			get { return m_SurfaceDimensions; }
			internal set { m_SurfaceDimensions = value; }
		}
	}
}
