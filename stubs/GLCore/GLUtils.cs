// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Small numeric helpers.
	/// </summary>
	public class GLUtils
	{
		public static double Degree2Rad(double fDegree)
		{
			return fDegree * Math.PI / 180.0;
		}
	}
}
