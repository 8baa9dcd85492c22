// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Collections.Generic;
using System.Drawing;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Immediate drawing of surfaces on the device being rendered: Begin..., then colours and
	/// vertices (GLVector.RenderVertex), then End. A fan is one polygon; triangles take three
	/// vertices each, lines two. A polygon takes the mean colour of its vertices.
	/// </summary>
	public class GLSurfacePolygon : GLPrimitive
	{
		#region Constructors

		public GLSurfacePolygon(GLDevice device) : base(device)
		{
		}

		#endregion

		#region Methods

		public static void BeginFan()
		{
			if (GLDevice.Current != null)
				GLDevice.Current.BeginImmediate(1);
		}

		public static void BeginTriangles()
		{
			if (GLDevice.Current != null)
				GLDevice.Current.BeginImmediate(2);
		}

		public void BeginLines()
		{
			m_Device.BeginImmediate(3);
		}

		public static void Color(Color color)
		{
			if (GLDevice.Current != null)
				GLDevice.Current.SetImmediateColor(color);
		}

		/// <summary>
		/// Sets the colour with an opacity from 0 (clear) to 1.
		/// </summary>
		public static void Color(Color color, float fAlpha)
		{
			Color(System.Drawing.Color.FromArgb((int)(System.Math.Max(0, System.Math.Min(1, fAlpha)) * 255), color));
		}

		public static void End()
		{
			if (GLDevice.Current != null)
				GLDevice.Current.FlushImmediate();
		}

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
		}

		#endregion
	}
}
