// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// An ellipsoid filling the box Center, Dimensions (a sphere when the sizes are equal).
	/// </summary>
	public class GLEllipsoid : GLAxisParallelPrimitive
	{
		public GLEllipsoid(GLDevice device) : base(device, 16, 1, 1, false)
		{
		}

		protected override float[] GetRings()
		{
			float[] arrRings = new float[9 * 3];
			for (int k = 0; k <= 8; k++)
			{
				double a = Math.PI * k / 8;
				arrRings[k * 3] = (float)(-Math.Cos(a) / 2);
				arrRings[k * 3 + 1] = arrRings[k * 3 + 2] = (float)Math.Sin(a);
			}
			return arrRings;
		}
	}
}
