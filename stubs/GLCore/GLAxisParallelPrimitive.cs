// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Collections.Generic;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A solid centred at Center with the size Dimensions, its axis along y (or z): a prism of
	/// nSides sides (4 gives a box, more a cylinder) whose section is scaled from fBottomScale at
	/// the bottom to fTopScale at the top (0 gives a pyramid or cone apex).
	/// </summary>
	public class GLAxisParallelPrimitive : GLPrimitive
	{
		#region Fields

		public GLVector Center;
		public GLVector Dimensions;
		protected int m_nSides;
		protected float m_fBottomScale;
		protected float m_fTopScale;
		protected bool m_bAlongZ;

		#endregion

		#region Constructors

		public GLAxisParallelPrimitive(GLDevice device, int nSides, float fBottomScale, float fTopScale, bool bAlongZ) : base(device)
		{
			m_nSides = Math.Max(nSides, 3);
			m_fBottomScale = fBottomScale;
			m_fTopScale = fTopScale;
			m_bAlongZ = bAlongZ;
		}

		#endregion

		#region Methods

		/// <summary>
		/// The sections from bottom to top: position along the axis (-0.5 to 0.5 of its size) and
		/// the scale across it (x, then the other axis).
		/// </summary>
		protected virtual float[] GetRings()
		{
			return new float[] { -0.5f, m_fBottomScale, m_fBottomScale, 0.5f, m_fTopScale, m_fTopScale };
		}

		protected override void GetFaces(List<GLVector[]> arrFaces)
		{
			GLVector[][] arrRings = GetRingVertices();
			int n = m_nSides;
			for (int k = 0; k + 1 < arrRings.Length; k++)
			{
				for (int i = 0; i < n; i++)
					arrFaces.Add(new GLVector[] { arrRings[k][i], arrRings[k][(i + 1) % n], arrRings[k + 1][(i + 1) % n], arrRings[k + 1][i] });
			}
			arrFaces.Add(arrRings[0]);
			arrFaces.Add(arrRings[arrRings.Length - 1]);
		}

		/// <summary>
		/// Boxes show every face edge; round solids their end sections.
		/// </summary>
		protected override void GetEdges(List<GLVector[]> arrEdges)
		{
			if (m_nSides <= 4)
			{
				GetFaces(arrEdges);
				return;
			}
			GLVector[][] arrRings = GetRingVertices();
			arrEdges.Add(arrRings[0]);
			arrEdges.Add(arrRings[arrRings.Length - 1]);
		}

		GLVector[][] GetRingVertices()
		{
			float[] arrRings = GetRings();
			int n = m_nSides;
			GLVector[][] arrResult = new GLVector[arrRings.Length / 3][];
			float fCorner = n == 4 ? (float)Math.Sqrt(2) : 1;
			float fAxis = m_bAlongZ ? Dimensions.z : Dimensions.y;
			float fOther = m_bAlongZ ? Dimensions.y : Dimensions.z;
			for (int k = 0; k < arrResult.Length; k++)
			{
				arrResult[k] = new GLVector[n];
				for (int i = 0; i < n; i++)
				{
					double a = (i + 0.5) * 2 * Math.PI / n;
					float u = (float)Math.Cos(a) * fCorner * arrRings[k * 3 + 1] * Dimensions.x / 2;
					float w = (float)Math.Sin(a) * fCorner * arrRings[k * 3 + 2] * fOther / 2;
					float t = arrRings[k * 3] * fAxis;
					arrResult[k][i] = m_bAlongZ ? new GLVector(Center.x + u, Center.y + w, Center.z + t) : new GLVector(Center.x + u, Center.y + t, Center.z + w);
				}
			}
			return arrResult;
		}

		#endregion
	}
}
