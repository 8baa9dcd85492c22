// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A quadrilateral v1, v2, v3, v4, seen from both sides.
	/// </summary>
	public class GLQuad : GLPrimitive
	{
		#region Fields

		public GLVector v1;
		public GLVector v2;
		public GLVector v3;
		public GLVector v4;

		#endregion

		#region Constructors

		public GLQuad(GLDevice device) : base(device)
		{
		}

		#endregion

		#region Methods

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
			arrFaces.Add(new GLVector[] { v1, v2, v3, v4 });
		}

		#endregion
	}
}
