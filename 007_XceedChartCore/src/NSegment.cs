using System;
using System.ComponentModel;

using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Cursor for the segment that joins the previous data point to the current one (lines,
	/// areas, radar and polar series). The segment takes the appearance of its starting point.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NSegment
	{
		#region Constructor

		public NSegment()
		{
		}

		#endregion

		#region Methods

		public void SetCurPrevDataPoints( NDataPoint curDataPoint, NDataPoint prevDataPoint )
		{
			m_CurDataPoint = curDataPoint;
			m_PrevDataPoint = prevDataPoint;
		}

		/// <summary>
		/// A segment is empty when either of its ends is an empty data point.
		/// </summary>
		public bool IsSegmentEmpty()
		{
			return m_CurDataPoint.IsDataPointEmpty() || m_PrevDataPoint.IsDataPointEmpty();
		}

		/// <summary>
		/// Returns false when the starting point has no fill or no line.
		/// </summary>
		public bool DetermineAppearance()
		{
			m_FillEffect = m_PrevDataPoint.m_FillEffect;
			m_LineProps = m_PrevDataPoint.m_LineProps;

			return ( m_FillEffect != null ) && ( m_LineProps != null );
		}

		#endregion

		#region Fields

		public FillEffect m_FillEffect;
		public LineProperties m_LineProps;

		NDataPoint m_CurDataPoint;
		NDataPoint m_PrevDataPoint;

		#endregion
	}
}
