// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Drawing;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A background showing a texture stretched over the surface.
	/// </summary>
	public class GLBackgroundTexture : GLBackground
	{
		GLTexture m_Texture;
		object m_TextureMapper;

		/// <summary>
		/// The background holds the texture until it is disposed.
		/// </summary>
		public GLBackgroundTexture(GLDevice device, GLTexture texture, object textureMapper) : base(device)
		{
			m_Texture = texture;
			m_TextureMapper = textureMapper;
		}

		public override void Render()
		{
			Size size = m_Device.RenderSurface.SurfaceDimensions;
			if (m_Texture != null && m_Texture.m_Bitmap != null)
				m_Device.RenderImage(m_Texture.m_Bitmap, new RectangleF(0, 0, size.Width, size.Height));
		}

		public override void Dispose()
		{
			if (m_Texture != null)
				m_Texture.m_nReferences--;
			m_Texture = null;
		}
	}
}
