// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A shape the scene reuses: Render fills its faces in the current colour, RenderBorder
	/// outlines them in the current line colour and width.
	/// </summary>
	public abstract class GLPrimitive
	{
		#region Fields

		protected GLDevice m_Device;

		#endregion

		#region Constructors

		protected GLPrimitive(GLDevice device)
		{
			m_Device = device;
		}

		#endregion

		#region Methods

		public virtual void Render()
		{
			List<GLVector[]> arrFaces = new List<GLVector[]>();
			GetFaces(arrFaces);
			foreach (GLVector[] face in arrFaces)
				m_Device.AddPolygon(face, face.Length);
		}

		public virtual void RenderBorder()
		{
			List<GLVector[]> arrEdges = new List<GLVector[]>();
			GetEdges(arrEdges);
			foreach (GLVector[] edge in arrEdges)
				m_Device.AddPolyline(edge, edge.Length, true);
		}

		/// <summary>
		/// The faces, as polygons in model coordinates.
		/// </summary>
		protected abstract void GetFaces(List<GLVector[]> arrFaces);

		/// <summary>
		/// The closed outlines drawn as the border; the faces by default.
		/// </summary>
		protected virtual void GetEdges(List<GLVector[]> arrEdges)
		{
			GetFaces(arrEdges);
		}

		#endregion
	}
}
