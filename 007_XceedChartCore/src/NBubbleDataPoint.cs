using System;
using System.ComponentModel;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a bubble series: a mark at the value whose size follows its bubble size.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NBubbleDataPoint : NXYScatterDataPoint
	{
		#region Constructor

		public NBubbleDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_BubbleSeries = (BubbleSeries)m_Series;
		}

		/// <summary>
		/// A bubble without a size is not drawn.
		/// </summary>
		public override bool CanRenderDataPoint()
		{
			if( !base.CanRenderDataPoint() )
				return false;

			return m_BubbleSeries.m_Sizes.GetValueForIndex( m_nIndex ) != DBNull.Value;
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = m_BubbleSeries.m_BubbleFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = m_BubbleSeries.m_BubbleBorder;
			else
				base.DetermineLineAppearance();
		}

		#endregion

		#region Bubble size

		/// <summary>
		/// Maps the bubble's size value linearly from the smallest and largest sizes of the series
		/// onto MinSize..MaxSize (model units). When all sizes are equal, every bubble gets the
		/// larger of the two.
		/// </summary>
		public float GetBubbleSize()
		{
			BubbleSeries series = m_BubbleSeries;

			if( series.m_dBubbleScale == 0 )
				return series.m_fRealMaxSize;

			double dSize = Xceed.Chart.Utilities.CommonFunctions.ToDouble( series.m_Sizes.GetValueForIndex( m_nIndex ) );

			return (float)( series.m_fRealMinSize + ( dSize - series.m_dVirtMinSize ) * series.m_dBubbleScale );
		}

		#endregion

		#region Fields

		[NonSerialized]
		protected BubbleSeries m_BubbleSeries;

		#endregion
	}
}
