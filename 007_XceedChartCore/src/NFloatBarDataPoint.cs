using System;
using System.ComponentModel;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a float bar series: a bar from the begin value to the end value, WidthPercent
	/// of its category cell wide and DepthPercent of its series slot deep.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NFloatBarDataPoint : NXYScatterDataPoint
	{
		#region Constructor

		public NFloatBarDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			// The point must belong to a FloatBarSeries; the cast throws otherwise.
			m_FloatBarSeries = (FloatBarSeries)m_Series;
		}

		public override void CalculateForAppearance()
		{
			m_dCurValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) );
			m_dEndValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_FloatBarSeries.m_EndValues.GetValueForIndex( m_nIndex ) );
			DetermineVertOrientation();
		}

		public override void Calculate()
		{
			// The values and the orientation are read before any coordinate is worked out from
			// them.
			CalculateForAppearance();
			CalculateXDimCoordinates();
			CalculateYDimCoordinates();
			DetermineInteractivity();
		}

		public override void CalculateXDimCoordinates()
		{
			base.CalculateXDimCoordinates();

			// Half of the unused width comes off each side: a cell 10 wide at WidthPercent 60
			// loses 2 on each side, leaving a bar 6 wide.
			float fShrink = ( m_fXEnd - m_fXBegin ) * ( 100 - m_FloatBarSeries.m_nWidthPercent ) / 200.0f;
			m_fXBegin += fShrink;
			m_fXEnd -= fShrink;
		}

		public override void CalculateYDimCoordinates()
		{
			// The bar spans from the begin value to the end value, not from the axis origin, so
			// m_fYBegin may lie above m_fYEnd.
			m_fYBegin = m_Series.m_VerticalAxis.GetValueCoordinate( m_dCurValue );
			m_fYEnd = m_Series.m_VerticalAxis.GetValueCoordinate( m_dEndValue );
		}

		public override void CalculateZDimCoordinates()
		{
			base.CalculateZDimCoordinates();

			// Same shrink as the width, with DepthPercent over the series slot.
			float fShrink = ( m_fZEnd - m_fZBegin ) * ( 100 - m_FloatBarSeries.m_nDepthPercent ) / 200.0f;
			m_fZBegin += fShrink;
			m_fZEnd -= fShrink;
		}

		/// <summary>
		/// A bar whose end lies below its begin points down.
		/// </summary>
		public override void DetermineVertOrientation()
		{
			m_VertOrientation = ( m_dEndValue < m_dCurValue ) ? VerticalOrientation.Down : VerticalOrientation.Up;
		}

		public override bool CanRenderDataPoint()
		{
			if( !base.CanRenderDataPoint() )
				return false;

			// A point that has a begin value still needs an end value to be drawn.
			return m_FloatBarSeries.m_EndValues.GetValueForIndex( m_nIndex ) != DBNull.Value;
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = m_FloatBarSeries.m_FloatBarFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = m_FloatBarSeries.m_FloatBarBorder;
			else
				base.DetermineLineAppearance();
		}

		#endregion

		#region Fields

		internal double m_dEndValue;

		[NonSerialized]
		protected FloatBarSeries m_FloatBarSeries;

		#endregion
	}
}
