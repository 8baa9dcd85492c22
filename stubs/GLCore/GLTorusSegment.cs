// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A piece of a ring around Center in the xy plane: its centre line has the radius m_fRadius1,
	/// its tube the radius m_fRadius2, between the angles set by SetAngles.
	/// </summary>
	public class GLTorusSegment : GLSegmentPrimitive
	{
		#region Fields

		public float m_fRadius1;
		public float m_fRadius2;

		#endregion

		#region Constructors

		public GLTorusSegment(GLDevice device) : base(device)
		{
		}

		#endregion

		#region Methods

		GLVector[][] GetSections()
		{
			int n = GetSteps(), nSides = 8;
			GLVector[][] arrSections = new GLVector[n + 1][];
			for (int i = 0; i <= n; i++)
			{
				arrSections[i] = new GLVector[nSides];
				for (int j = 0; j < nSides; j++)
				{
					double b = j * 2 * Math.PI / nSides;
					GLVector v = GetArcPoint(i, n, m_fRadius1 + m_fRadius2 * (float)Math.Cos(b), m_fRadius2 * (float)Math.Sin(b));
					arrSections[i][j] = v;
				}
			}
			return arrSections;
		}

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
			GLVector[][] s = GetSections();
			for (int i = 0; i + 1 < s.Length; i++)
				for (int j = 0; j < s[i].Length; j++)
					arrFaces.Add(new GLVector[] { s[i][j], s[i][(j + 1) % s[i].Length], s[i + 1][(j + 1) % s[i].Length], s[i + 1][j] });
			arrFaces.Add(s[0]);
			arrFaces.Add(s[s.Length - 1]);
		}

		protected override void GetEdges(List<GLVector[]> arrEdges)
		{
			GLVector[][] s = GetSections();
			arrEdges.Add(s[0]);
			arrEdges.Add(s[s.Length - 1]);
		}

		#endregion
	}
}
