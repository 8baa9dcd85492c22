// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A pie slice: the sector of radius m_fRadius around Center in the xy plane between the angles
	/// set by SetAngles (radians, counterclockwise from +x), m_fDepth thick along z.
	/// </summary>
	public class GLSegmentPrimitive : GLPrimitive
	{
		#region Fields

		public GLVector Center;
		public float m_fRadius;
		public float m_fDepth;
		protected float m_fBeginAngle;
		protected float m_fEndAngle;

		#endregion

		#region Constructors

		public GLSegmentPrimitive(GLDevice device) : base(device)
		{
		}

		#endregion

		#region Methods

		public void SetAngles(float fBeginAngle, float fEndAngle)
		{
			m_fBeginAngle = fBeginAngle;
			m_fEndAngle = fEndAngle;
		}

		/// <summary>
		/// Number of steps along the arc (about one per 10 degrees).
		/// </summary>
		protected int GetSteps()
		{
			return Math.Max(2, (int)Math.Ceiling(Math.Abs(m_fEndAngle - m_fBeginAngle) / (Math.PI / 18)));
		}

		protected GLVector GetArcPoint(int nStep, int nSteps, float fRadius, float fZ)
		{
			double a = m_fBeginAngle + (m_fEndAngle - m_fBeginAngle) * nStep / nSteps;
			return new GLVector(Center.x + fRadius * (float)Math.Cos(a), Center.y + fRadius * (float)Math.Sin(a), Center.z + fZ);
		}

		GLVector[] GetSide(float fZ)
		{
			int n = GetSteps();
			GLVector[] arrSide = new GLVector[n + 2];
			arrSide[0] = new GLVector(Center.x, Center.y, Center.z + fZ);
			for (int i = 0; i <= n; i++)
				arrSide[i + 1] = GetArcPoint(i, n, m_fRadius, fZ);
			return arrSide;
		}

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
			GLVector[] arrFront = GetSide(m_fDepth / 2), arrBack = GetSide(-m_fDepth / 2);
			int n = arrFront.Length;
			for (int i = 0; i < n; i++)
				arrFaces.Add(new GLVector[] { arrBack[i], arrBack[(i + 1) % n], arrFront[(i + 1) % n], arrFront[i] });
			arrFaces.Add(arrBack);
			arrFaces.Add(arrFront);
		}

		protected override void GetEdges(List<GLVector[]> arrEdges)
		{
			arrEdges.Add(GetSide(-m_fDepth / 2));
			arrEdges.Add(GetSide(m_fDepth / 2));
		}

		#endregion
	}
}
