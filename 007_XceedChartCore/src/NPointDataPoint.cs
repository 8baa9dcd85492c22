using System;
using System.ComponentModel;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a point series: a mark at the value, optionally at a custom depth.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NPointDataPoint : NXYScatterDataPoint
	{
		#region Constructor

		public NPointDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_PointSeries = (PointSeries)m_Series;
		}

		/// <summary>
		/// With custom Z values the point sits at its Z value; otherwise it takes its series slot.
		/// </summary>
		public override void CalculateZDimCoordinates()
		{
			object oZValue = m_PointSeries.m_bUseZValues ? m_PointSeries.m_ZValues.GetValueForIndex( m_nIndex ) : DBNull.Value;

			// Runs before CanRenderDataPoint, so a missing Z value keeps the series slot.
			if( oZValue != DBNull.Value )
			{
				m_fZBegin = m_Series.m_DepthAxis.GetValueCoordinate( Xceed.Chart.Utilities.CommonFunctions.ToDouble( oZValue ) );
				m_fZEnd = m_fZBegin;
			}
			else
			{
				base.CalculateZDimCoordinates();
			}
		}

		public override bool CanRenderDataPoint()
		{
			if( !base.CanRenderDataPoint() )
				return false;

			if( m_PointSeries.m_bUseZValues )
				return m_PointSeries.m_ZValues.GetValueForIndex( m_nIndex ) != DBNull.Value;

			return true;
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = m_PointSeries.m_PointFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = m_PointSeries.m_PointBorder;
			else
				base.DetermineLineAppearance();
		}

		#endregion

		#region Fields

		[NonSerialized]
		protected PointSeries m_PointSeries;

		#endregion
	}
}
