// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The textures of a device. Each request makes a texture that the background holding it
	/// references; DisposeUnreferencedObjects frees the ones no longer held.
	/// </summary>
	public class GLTextureCollection
	{
		ArrayList m_arrTextures = new ArrayList();

		/// <summary>
		/// Loads an image file; null when it cannot be read.
		/// </summary>
		public GLTexture RequestImageTexture(string sFileName, bool bAlpha, Color placeHolder)
		{
			try
			{
				using (Image image = Image.FromFile(sFileName))
					return Add(new Bitmap(image));
			}
			catch (Exception)
			{
				return null;
			}
		}

		public GLTexture RequestAnonymousTexture(Bitmap bitmap, bool bAlpha, Color placeHolder)
		{
			return bitmap == null ? null : Add(new Bitmap(bitmap));
		}

		/// <summary>
		/// An 8 x 8 tile of the hatch pattern in the two colours.
		/// </summary>
		public GLTexture RequestPatternTexture(PatternType pattern, Color foreColor, Color backColor, bool bAlpha, Color placeHolder)
		{
			Bitmap bitmap = new Bitmap(8, 8);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			using (HatchBrush brush = new HatchBrush((HatchStyle)pattern, foreColor, backColor))
				graphics.FillRectangle(brush, 0, 0, 8, 8);
			return Add(bitmap);
		}

		public GLTexture RequestAdvancedGradientTexture(GLAdvancedGradientDescription description, bool bAlpha, Color placeHolder)
		{
			Bitmap bitmap = new Bitmap(64, 64);
			if (description != null)
				description.Render(bitmap);
			return Add(bitmap);
		}

		/// <summary>
		/// Frees the textures that no background holds.
		/// </summary>
		public void DisposeUnreferencedObjects()
		{
			for (int i = m_arrTextures.Count - 1; i >= 0; i--)
			{
				GLTexture texture = (GLTexture)m_arrTextures[i];
				if (texture.m_nReferences <= 0)
				{
					texture.Dispose();
					m_arrTextures.RemoveAt(i);
				}
			}
		}

		internal void Clear()
		{
			foreach (GLTexture texture in m_arrTextures)
				texture.Dispose();
			m_arrTextures.Clear();
		}

		GLTexture Add(Bitmap bitmap)
		{
			GLTexture texture = new GLTexture(bitmap);
			// held until a background takes it or the next clean-up
			texture.m_nReferences = 1;
			m_arrTextures.Add(texture);
			return texture;
		}
	}
}
