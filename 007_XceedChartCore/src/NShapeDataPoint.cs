using System;
using System.ComponentModel;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a shape series: a box centred on its X, Y and Z position whose sizes are given
	/// per point, either in scale units of the axes or in model units.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NShapeDataPoint : NXYScatterDataPoint
	{
		#region Constructor

		public NShapeDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_ShapeSeries = (ShapeSeries)m_Series;
		}

		/// <summary>
		/// Without custom X values the shape is centred on its index.
		/// </summary>
		public override void CalculateXDimCoordinates()
		{
			double dCenter = m_nIndex;
			if( m_ShapeSeries.m_bUseXValues )
				dCenter = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_ShapeSeries.m_XValues.GetValueForIndex( m_nIndex ) );

			CalculateExtent( m_Series.m_HorizontalAxis, dCenter, m_ShapeSeries.m_XSizes, m_ShapeSeries.m_XSizesUnits, ref m_fXBegin, ref m_fXEnd );
		}

		public override void CalculateYDimCoordinates()
		{
			CalculateExtent( m_Series.m_VerticalAxis, m_dCurValue, m_ShapeSeries.m_YSizes, m_ShapeSeries.m_YSizesUnits, ref m_fYBegin, ref m_fYEnd );
		}

		/// <summary>
		/// Without custom Z values the shape is centred on its series slot. A missing Z value or Z
		/// size is left for CanRenderDataPoint to reject.
		/// </summary>
		public override void CalculateZDimCoordinates()
		{
			object oCenter = m_ShapeSeries.m_bUseZValues ? m_ShapeSeries.m_ZValues.GetValueForIndex( m_nIndex ) : (object)m_Series.GetSeriesIndex();

			if( oCenter == DBNull.Value || m_ShapeSeries.m_ZSizes.GetValueForIndex( m_nIndex ) == DBNull.Value )
				return;

			CalculateExtent( m_Series.m_DepthAxis, Xceed.Chart.Utilities.CommonFunctions.ToDouble( oCenter ), m_ShapeSeries.m_ZSizes, m_ShapeSeries.m_ZSizesUnits, ref m_fZBegin, ref m_fZEnd );
		}

		/// <summary>
		/// Positions and sizes used by the shape must all be present.
		/// </summary>
		public override bool CanRenderDataPoint()
		{
			if( !base.CanRenderDataPoint() )
				return false;

			if( m_ShapeSeries.m_bUseZValues && m_ShapeSeries.m_ZValues.GetValueForIndex( m_nIndex ) == DBNull.Value )
				return false;

			return ( m_ShapeSeries.m_XSizes.GetValueForIndex( m_nIndex ) != DBNull.Value ) &&
				( m_ShapeSeries.m_YSizes.GetValueForIndex( m_nIndex ) != DBNull.Value ) &&
				( m_ShapeSeries.m_ZSizes.GetValueForIndex( m_nIndex ) != DBNull.Value );
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = m_ShapeSeries.m_ShapeFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = m_ShapeSeries.m_ShapeBorder;
			else
				base.DetermineLineAppearance();
		}

		#endregion

		#region Implementation

		/// <summary>
		/// In scale units the size spans center ± size/2 on the axis; in model units it spans
		/// ± size/2 around the centre's coordinate.
		/// </summary>
		void CalculateExtent( Axis axis, double dCenter, DataSeries sizes, MeasurementUnits units, ref float fBegin, ref float fEnd )
		{
			double dSize = Math.Abs( Xceed.Chart.Utilities.CommonFunctions.ToDouble( sizes.GetValueForIndex( m_nIndex ) ) );

			if( units == MeasurementUnits.Model )
			{
				float fCenter = axis.GetValueCoordinate( dCenter );
				fBegin = fCenter - (float)( dSize / 2.0 );
				fEnd = fCenter + (float)( dSize / 2.0 );
			}
			else
			{
				fBegin = axis.GetValueCoordinate( dCenter - dSize / 2.0 );
				fEnd = axis.GetValueCoordinate( dCenter + dSize / 2.0 );
			}
		}

		#endregion

		#region Fields

		[NonSerialized]
		protected ShapeSeries m_ShapeSeries;

		#endregion
	}
}
