// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A square point of PointSize pixels at v, in the current colour; BeginPoints and EndPoints
	/// enclose a run of points given by GLVector.RenderVertex.
	/// </summary>
	public class GLPoint : GLPrimitive
	{
		#region Fields

		public GLVector v;
		public float PointSize = 1;

		#endregion

		#region Constructors

		public GLPoint(GLDevice device) : base(device)
		{
		}

		#endregion

		#region Methods

		public override void Render()
		{
			RenderBorder();
		}

		public override void RenderBorder()
		{
			m_Device.AddPoints(new GLVector[] { v }, 1, PointSize);
		}

		public void BeginPoints(float fPointSize)
		{
			m_Device.BeginImmediatePoints(fPointSize);
		}

		public void EndPoints()
		{
			m_Device.FlushImmediate();
		}

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
		}

		#endregion
	}
}
