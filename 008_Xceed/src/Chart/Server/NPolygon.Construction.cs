using System.Drawing;

namespace Xceed.Chart.Server
{
	internal partial class NPolygon
	{
		/// <summary>
		/// An empty polygon, with no edges and an empty bound, to be filled edge by edge.
		/// </summary>
		internal NPolygon()
			: base()
		{
			m_rcBound = Rectangle.Empty;
		}

		/// <summary>
		/// Grows the bound to take in the rectangle, as after a merge with the polygon it bounds.
		/// </summary>
		internal void InflateBoundRect(Rectangle rcRect)
		{
			m_rcBound = Rectangle.Union(m_rcBound, rcRect);
		}
	}
}
