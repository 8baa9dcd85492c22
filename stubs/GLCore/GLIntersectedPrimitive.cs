// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The slice between the heights m_fIntersectCoord1 and m_fIntersectCoord2 of a pyramid or cone
	/// filling Center, Dimensions, its apex at the top (at the bottom when m_bInverted).
	/// </summary>
	public class GLIntersectedPrimitive : GLAxisParallelPrimitive
	{
		#region Fields

		public float m_fIntersectCoord1;
		public float m_fIntersectCoord2;
		public bool m_bInverted;

		#endregion

		#region Constructors

		public GLIntersectedPrimitive(GLDevice device, int nSides) : base(device, nSides, 1, 0, false)
		{
		}

		#endregion

		#region Methods

		protected override float[] GetRings()
		{
			float fHeight = Dimensions.y == 0 ? 1 : Dimensions.y;
			float t1 = (Math.Min(m_fIntersectCoord1, m_fIntersectCoord2) - Center.y) / fHeight;
			float t2 = (Math.Max(m_fIntersectCoord1, m_fIntersectCoord2) - Center.y) / fHeight;
			t1 = Math.Max(-0.5f, Math.Min(0.5f, t1));
			t2 = Math.Max(-0.5f, Math.Min(0.5f, t2));
			float s1 = m_bInverted ? t1 + 0.5f : 0.5f - t1, s2 = m_bInverted ? t2 + 0.5f : 0.5f - t2;
			return new float[] { t1, s1, s1, t2, s2, s2 };
		}

		#endregion
	}
}
