using System;
using System.ComponentModel;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a line series. The point lies at its value, or on top of the lines stacked
	/// below it in its line group.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NLineDataPoint : NXYScatterDataPoint
	{
		#region Constructor

		public NLineDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_LineSeries = (LineSeries)m_Series;
		}

		/// <summary>
		/// A stacked line adds the values of the same sign below it; a stacked-percent line shows
		/// its running share of the category's absolute total.
		/// </summary>
		public override void CalculateYDimCoordinates()
		{
			NStackGroup stackGroup = m_LineSeries.StackGroup;
			double dValue = m_dCurValue;
			double dPosSum = 0;
			double dNegSum = 0;

			switch( stackGroup.m_StackMode )
			{
				case StackMode.Stack:
					stackGroup.GetPosNegSumForCategoryUptoIndex( m_nIndex, m_LineSeries.m_nLineIndexInGroup, ref dPosSum, ref dNegSum );
					dValue += ( m_dCurValue >= 0 ) ? dPosSum : dNegSum;
					break;

				case StackMode.StackPercent:
					double dTotal = stackGroup.GetAbsSumForCategory( m_nIndex );
					if( dTotal == 0 )
						dValue = 0;
					else
						dValue = ( stackGroup.GetAbsSumForCategoryUptoIndex( m_nIndex, m_LineSeries.m_nLineIndexInGroup ) + Math.Abs( m_dCurValue ) ) / dTotal;
					break;
			}

			m_fYBegin = m_Series.m_VerticalAxis.GetValueCoordinate( dValue );
			m_fYEnd = m_fYBegin;
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = m_LineSeries.m_LineFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = m_LineSeries.m_LineBorder;
			else
				base.DetermineLineAppearance();
		}

		#endregion

		#region Fields

		[NonSerialized]
		protected LineSeries m_LineSeries;

		#endregion
	}
}
