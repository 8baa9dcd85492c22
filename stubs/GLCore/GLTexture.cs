// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Drawing;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A texture image. The stand-in fills in flat colour, so only backgrounds show it.
	/// </summary>
	public class GLTexture : IDisposable
	{
		#region Fields

		internal Bitmap m_Bitmap;
		internal int m_nReferences;

		#endregion

		#region Constructors

		internal GLTexture(Bitmap bitmap)
		{
			m_Bitmap = bitmap;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Texture coordinates are not generated: fills are flat.
		/// </summary>
		public void SetTextureGenerationPlanes(ref GLVector vOrigin, ref GLVector vS, ref GLVector vT)
		{
		}

		public void Dispose()
		{
			if (m_Bitmap != null)
				m_Bitmap.Dispose();
			m_Bitmap = null;
		}

		#endregion
	}
}
