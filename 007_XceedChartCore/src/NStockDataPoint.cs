using System;
using System.ComponentModel;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a stock series: open (the series Values), high, low and close of one period.
	/// The point spans the candle width around its X position and the low to high range.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NStockDataPoint : NXYScatterDataPoint
	{
		#region Constructor

		public NStockDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_StockSeries = (StockSeries)m_Series;
		}

		public override void CalculateForAppearance()
		{
			m_dCurValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) );
			m_dCloseValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_StockSeries.m_CloseValues.GetValueForIndex( m_nIndex ) );
			DetermineVertOrientation();
		}

		public override void Calculate()
		{
			CalculateForAppearance();
			CalculateXDimCoordinates();
			CalculateYDimCoordinates();
			DetermineInteractivity();
		}

		/// <summary>
		/// The candle is CandleWidth wide (model units), centred on the point's X position.
		/// </summary>
		public override void CalculateXDimCoordinates()
		{
			base.CalculateXDimCoordinates();

			float fCenter = GetXCenter();
			m_fXBegin = fCenter - m_StockSeries.m_fCandleWidth / 2.0f;
			m_fXEnd = fCenter + m_StockSeries.m_fCandleWidth / 2.0f;
		}

		public override void CalculateYDimCoordinates()
		{
			VerticalAxis axis = m_Series.m_VerticalAxis;

			m_fOpenY = axis.GetValueCoordinate( m_dCurValue );
			m_fCloseY = axis.GetValueCoordinate( m_dCloseValue );
			m_fHighY = axis.GetValueCoordinate( Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_StockSeries.m_HighValues.GetValueForIndex( m_nIndex ) ) );
			m_fLowY = axis.GetValueCoordinate( Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_StockSeries.m_LowValues.GetValueForIndex( m_nIndex ) ) );

			m_fYBegin = m_fLowY;
			m_fYEnd = m_fHighY;
		}

		/// <summary>
		/// The candle takes CandleDepthPercent of its series' depth slot.
		/// </summary>
		public override void CalculateZDimCoordinates()
		{
			base.CalculateZDimCoordinates();

			float fShrink = ( m_fZEnd - m_fZBegin ) * ( 100 - m_StockSeries.m_nCandleDepthPercent ) / 200.0f;
			m_fZBegin += fShrink;
			m_fZEnd -= fShrink;
		}

		/// <summary>
		/// Up when the open is strictly below the close; an unchanged period counts as down.
		/// </summary>
		public override void DetermineVertOrientation()
		{
			m_VertOrientation = ( m_dCurValue < m_dCloseValue ) ? VerticalOrientation.Up : VerticalOrientation.Down;
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = ( m_VertOrientation == VerticalOrientation.Up ) ? m_StockSeries.m_UpFillEffect : m_StockSeries.m_DownFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = ( m_VertOrientation == VerticalOrientation.Up ) ? m_StockSeries.m_UpLineProps : m_StockSeries.m_DownLineProps;
			else
				base.DetermineLineAppearance();
		}

		/// <summary>
		/// All four values must be present.
		/// </summary>
		public override bool CanRenderDataPoint()
		{
			if( !base.CanRenderDataPoint() )
				return false;

			return ( m_StockSeries.m_HighValues.GetValueForIndex( m_nIndex ) != DBNull.Value ) &&
				( m_StockSeries.m_LowValues.GetValueForIndex( m_nIndex ) != DBNull.Value ) &&
				( m_StockSeries.m_CloseValues.GetValueForIndex( m_nIndex ) != DBNull.Value );
		}

		#endregion

		#region Fields

		public float m_fOpenY;
		public float m_fCloseY;
		public float m_fLowY;
		public float m_fHighY;

		internal double m_dCloseValue;

		[NonSerialized]
		protected StockSeries m_StockSeries;

		#endregion
	}
}
