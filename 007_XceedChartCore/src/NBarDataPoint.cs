using System;
using System.ComponentModel;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a bar series. The bar takes its slot in the category cell from its cluster,
	/// and its vertical extent from the origin or from the bars stacked below it.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NBarDataPoint : NXYScatterDataPoint
	{
		#region Constructor

		public NBarDataPoint()
		{
			m_StackMode = StackMode.None;
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_BarSeries = (BarSeries)m_Series;
		}

		/// <summary>
		/// The stack mode is that of the bar's cluster, as rebuilt by PrepareForRender.
		/// </summary>
		public override void Calculate()
		{
			m_StackMode = m_BarSeries.StackGroup.m_StackMode;
			base.Calculate();
		}

		public override void CalculateForAppearance()
		{
			m_StackMode = m_BarSeries.StackGroup.m_StackMode;
			base.CalculateForAppearance();
		}

		/// <summary>
		/// The clusters share WidthPercent of the category cell in equal parts, in cluster order;
		/// GapPercent of a part is left free, half on each side.
		/// </summary>
		public override void CalculateXDimCoordinates()
		{
			NHorizontalAxis hAxis = m_Series.m_HorizontalAxis as NHorizontalAxis;

			if( hAxis != null )
				hAxis.GetCategoryBeginEnd( m_nIndex, ref m_fXBegin, ref m_fXEnd );
			else
				base.CalculateXDimCoordinates();

			int nClusters = Math.Max( 1, m_BarSeries.m_BarGroup.GetClusterCount() );
			float fCellSize = m_fXEnd - m_fXBegin;
			float fUsedSize = fCellSize * m_BarSeries.m_nWidthPercent / 100.0f;
			float fClusterSize = fUsedSize / nClusters;
			float fGap = fClusterSize * m_BarSeries.m_nGapPercent / 200.0f;

			m_fXBegin += ( fCellSize - fUsedSize ) / 2.0f + fClusterSize * m_BarSeries.m_nBarCluster;
			m_fXEnd = m_fXBegin + fClusterSize - fGap;
			m_fXBegin += fGap;
		}

		/// <summary>
		/// Unstacked bars run from the origin (or from the lowest value when no origin is used)
		/// to the value. Stacked bars start where the bars of the same sign below them end;
		/// stacked-percent bars take their share of the category's absolute total.
		/// </summary>
		public override void CalculateYDimCoordinates()
		{
			NStackGroup stackGroup = m_BarSeries.StackGroup;
			VerticalAxis axis = m_Series.m_VerticalAxis;
			double dBegin, dEnd;
			double dStackBegin = 0;
			double dStackEnd;
			double dPosSum = 0;
			double dNegSum = 0;

			switch( m_StackMode )
			{
				case StackMode.Stack:
					stackGroup.GetPosNegSumForCategoryUptoIndex( m_nIndex, m_BarSeries.m_nBarIndexInCluster, ref dPosSum, ref dNegSum );
					dBegin = ( m_dCurValue >= 0 ) ? dPosSum : dNegSum;
					dEnd = dBegin + m_dCurValue;

					stackGroup.GetPosNegSumForCategory( m_nIndex, ref dPosSum, ref dNegSum );
					dStackEnd = ( m_dCurValue >= 0 ) ? dPosSum : dNegSum;
					break;

				case StackMode.StackPercent:
					double dTotal = stackGroup.GetAbsSumForCategory( m_nIndex );
					if( dTotal == 0 )
					{
						dBegin = 0;
						dEnd = 0;
					}
					else
					{
						dBegin = stackGroup.GetAbsSumForCategoryUptoIndex( m_nIndex, m_BarSeries.m_nBarIndexInCluster ) / dTotal;
						dEnd = dBegin + Math.Abs( m_dCurValue ) / dTotal;
					}
					dStackEnd = 1;
					break;

				default:
					if( m_BarSeries.m_bUseOrigin )
						dBegin = m_BarSeries.m_dOrigin;
					else
						dBegin = Xceed.Chart.Utilities.CommonFunctions.ToDouble( stackGroup.GetMinValue() );
					dEnd = m_dCurValue;
					dStackBegin = dBegin;
					dStackEnd = dEnd;
					break;
			}

			m_fYBegin = axis.GetValueCoordinate( dBegin );
			m_fYEnd = axis.GetValueCoordinate( dEnd );
			m_fStackBeginY = axis.GetValueCoordinate( dStackBegin );
			m_fStackEndY = axis.GetValueCoordinate( dStackEnd );
		}

		/// <summary>
		/// The bar takes DepthPercent of its series' depth slot, centred in it.
		/// </summary>
		public override void CalculateZDimCoordinates()
		{
			base.CalculateZDimCoordinates();

			float fShrink = ( m_fZEnd - m_fZBegin ) * ( 100 - m_BarSeries.m_nDepthPercent ) / 200.0f;
			m_fZBegin += fShrink;
			m_fZEnd -= fShrink;
		}

		/// <summary>
		/// An unstacked bar points down when its value is below the origin it grows from; a
		/// stacked bar when its value is negative; percent bars always point up.
		/// </summary>
		public override void DetermineVertOrientation()
		{
			switch( m_StackMode )
			{
				case StackMode.None:
					double dOrigin = m_BarSeries.m_bUseOrigin ? m_BarSeries.m_dOrigin : double.MinValue;
					m_VertOrientation = ( m_dCurValue < dOrigin ) ? VerticalOrientation.Down : VerticalOrientation.Up;
					break;
				case StackMode.StackPercent:
					m_VertOrientation = VerticalOrientation.Up;
					break;
				default:
					base.DetermineVertOrientation();
					break;
			}
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = m_BarSeries.m_BarFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = m_BarSeries.m_BarBorder;
			else
				base.DetermineLineAppearance();
		}

		#endregion

		#region Stack geometry

		/// <summary>
		/// Centre of the whole stack column of this bar's sign, from zero to the category total.
		/// </summary>
		public float GetStackCenterY()
		{
			return ( m_fStackBeginY + m_fStackEndY ) / 2.0f;
		}

		public float GetAbsStackSizeY()
		{
			return Math.Abs( m_fStackEndY - m_fStackBeginY );
		}

		#endregion

		#region Fields

		public StackMode m_StackMode;

		internal float m_fStackBeginY;
		internal float m_fStackEndY;

		[NonSerialized]
		protected BarSeries m_BarSeries;

		#endregion
	}
}
