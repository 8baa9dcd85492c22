// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A triangle v1, v2, v3.
	/// </summary>
	public class GLTriangle : GLPrimitive
	{
		#region Fields

		public GLVector v1;
		public GLVector v2;
		public GLVector v3;

		#endregion

		#region Constructors

		public GLTriangle(GLDevice device) : base(device)
		{
		}

		#endregion

		#region Methods

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
			arrFaces.Add(new GLVector[] { v1, v2, v3 });
		}

		#endregion
	}
}
