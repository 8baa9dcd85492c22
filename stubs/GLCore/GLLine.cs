// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A line from v1 to v2 in the current line colour and width.
	/// </summary>
	public class GLLine : GLPrimitive
	{
		#region Fields

		public GLVector v1;
		public GLVector v2;

		#endregion

		#region Constructors

		public GLLine(GLDevice device) : base(device)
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
			m_Device.AddPolyline(new GLVector[] { v1, v2 }, 2, false);
		}

		/// <summary>
		/// Draws the line over the faces it lies on.
		/// </summary>
		public void RenderBorderOverlap()
		{
			RenderBorder();
		}

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
		}

		#endregion
	}
}
