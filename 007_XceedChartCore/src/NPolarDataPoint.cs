/*
 * Positions one polar series data point. Calculate reads the value and the angle at the point's
 * index and converts them through the chart's polar axis into a vector. That vector is stored as a
 * zero-size begin/end box, with Z lifted for visible markers and shifted by the series Z offset.
 * UpdateBackpointers must run first so that the cached polar series and angle data are set. The
 * point takes the series-level border and fill when the appearance mode selects the series. It
 * counts as empty, and is not rendered, when its angle is DBNull.
 */
using System;
using System.ComponentModel;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NPolarDataPoint : NDataPoint
	{
		internal double m_dCurAngle;

		[NonSerialized]
		protected PolarSeries m_PolarSeries;

		[NonSerialized]
		protected DataSeries m_Angles;

		public NPolarDataPoint()
			: base()
		{
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_PolarSeries = (PolarSeries)m_Series;
			m_Angles = m_PolarSeries.m_Angles;
		}

		public override void Calculate()
		{
			m_dCurValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) );
			m_dCurAngle = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Angles.GetValueForIndex( m_nIndex ) );
			PolarAxis pa = (PolarAxis)m_PolarSeries.m_Chart.Axes.GetAxis( 6 );
			// The axis begin angle is added so stored angles are measured from the axis start
			// rather than from zero.
			Xceed.Chart.GLCore.GLVector v = pa.GetValueVector( m_dCurValue, m_dCurAngle + pa.m_fBeginAngle );
			m_fXBegin = v.x;
			m_fXEnd   = v.x;
			m_fYBegin = v.y;
			m_fYEnd   = v.y;

			if( m_PolarSeries.Markers.Visible )
			{
				if( !m_PolarSeries.Markers.m_bAutoDepth )
				{
					// Without auto depth the point sits at half the marker depth; the small extra
					// Z step below is added in both cases whenever markers are visible.
					v.z = m_PolarSeries.Markers.Depth / 2f;
				}

				v.z += Xceed.Chart.Standard.CommonFunctions.s_fStippleFixPL * 2f; // up for markers
			}

			float fZOffset = m_PolarSeries.GetPolarSeriesZOffset();
			m_fZBegin = v.z + fZOffset;
			m_fZEnd   = v.z + fZOffset;
			DetermineInteractivity();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
			{
				m_LineProps = m_PolarSeries.m_PolarBorder;
			}
			else
			{
				base.DetermineLineAppearance();
			}
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
			{
				m_FillEffect = m_PolarSeries.m_PolarFillEffect;
			}
			else
			{
				base.DetermineFillAppearance();
			}
		}

		#region Conditions

		public override bool CanRenderDataLabel()
		{
			return true;
		}

		public override bool CanRenderDataPoint()
		{
			if( !base.CanRenderDataPoint() )
				return false;

			if( m_Angles.GetValueForIndex( m_nIndex ) == System.DBNull.Value )
				return false;

			return true;
		}

		public override bool IsDataPointEmpty()
		{
			if( base.IsDataPointEmpty() )
				return true;

			if( m_Angles[ m_nIndex ] == System.DBNull.Value )
				return true;

			return false;
		}

		#endregion
	}
}
