// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A set of lines drawn together in the current line colour and width.
	/// </summary>
	public class GLLineArray : GLPrimitive
	{
		#region Fields

		List<GLVector> m_arrPoints = new List<GLVector>();

		#endregion

		#region Constructors

		public GLLineArray(GLDevice device) : base(device)
		{
		}

		#endregion

		#region Methods

		public void AddLine(float x1, float x2, float y1, float y2, float z1, float z2)
		{
			m_arrPoints.Add(new GLVector(x1, y1, z1));
			m_arrPoints.Add(new GLVector(x2, y2, z2));
		}

		public void Clear()
		{
			m_arrPoints.Clear();
		}

		public override void Render()
		{
			RenderBorder();
		}

		public override void RenderBorder()
		{
			for (int i = 0; i + 1 < m_arrPoints.Count; i += 2)
				m_Device.AddPolyline(new GLVector[] { m_arrPoints[i], m_arrPoints[i + 1] }, 2, false);
		}

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
		}

		#endregion
	}
}
