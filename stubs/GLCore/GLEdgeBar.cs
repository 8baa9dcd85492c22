// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A box whose top and bottom edges may be cut, by EdgePercent of half its smaller side.
	/// </summary>
	public class GLEdgeBar : GLAxisParallelPrimitive
	{
		#region Fields

		public int EdgePercent;
		public bool m_bHasTopEdge;
		public bool m_bHasBottomEdge;

		#endregion

		#region Constructors

		public GLEdgeBar(GLDevice device) : base(device, 4, 1, 1, false)
		{
		}

		#endregion

		#region Methods

		protected override float[] GetRings()
		{
			float fHeight = Math.Abs(Dimensions.y);
			float fEdge = Math.Min(Math.Abs(Dimensions.x), Math.Abs(Dimensions.z)) / 2 * Math.Max(0, Math.Min(EdgePercent, 100)) / 100f;
			int nEdges = (m_bHasTopEdge ? 1 : 0) + (m_bHasBottomEdge ? 1 : 0);
			if (fEdge <= 0 || nEdges == 0 || fHeight <= 0)
				return base.GetRings();
			fEdge = Math.Min(fEdge, fHeight / nEdges);
			float sx = 1 - 2 * fEdge / Math.Abs(Dimensions.x), sz = 1 - 2 * fEdge / Math.Abs(Dimensions.z), t = fEdge / fHeight;
			float[] arrBottom = m_bHasBottomEdge ? new float[] { -0.5f, sx, sz, -0.5f + t, 1, 1 } : new float[] { -0.5f, 1, 1 };
			float[] arrTop = m_bHasTopEdge ? new float[] { 0.5f - t, 1, 1, 0.5f, sx, sz } : new float[] { 0.5f, 1, 1 };
			float[] arrRings = new float[arrBottom.Length + arrTop.Length];
			arrBottom.CopyTo(arrRings, 0);
			arrTop.CopyTo(arrRings, arrBottom.Length);
			return arrRings;
		}

		#endregion
	}
}
