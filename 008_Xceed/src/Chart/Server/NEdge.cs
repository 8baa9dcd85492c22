/*
 * An axis-aligned segment between two points, used for polygon outlines; because it is a struct,
 * each copy read out of a list is independent, so calling Reverse or Normalize on it leaves the
 * stored edge unchanged.
 */
using System.ComponentModel;

namespace Xceed.Chart.Server
{
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal struct NEdge
	{
		private System.Drawing.Point	m_ptStart;
		private System.Drawing.Point	m_ptEnd;

		public NEdge(System.Drawing.Point ptStart, System.Drawing.Point ptEnd)
		{
			m_ptStart	= ptStart;
			m_ptEnd	= ptEnd;
		}

		public bool IsEdgeHorizontal()
		{
			return (m_ptStart.Y == m_ptEnd.Y);
		}

		public bool IsEdgeVertical()
		{
			return (m_ptStart.X == m_ptEnd.X);
		}

		public void Reverse()
		{
			System.Drawing.Point temp = new System.Drawing.Point();
			temp = m_ptStart;
			m_ptStart = m_ptEnd;
			m_ptEnd = temp;
		}

		public void Normalize()
		{
			// Puts the smaller coordinate first, so (10,5)-(2,5) becomes (2,5)-(10,5).
			if (m_ptStart.X > m_ptEnd.X || m_ptStart.Y > m_ptEnd.Y)
			{
				Reverse();
			}
		}
		public System.Drawing.Point Start
		{
			get{return m_ptStart;}
			set{m_ptStart = value;}
		}

		public System.Drawing.Point End
		{
			get{return m_ptEnd;}
			set{m_ptEnd = value;}
		}

	}
}
