using System;
using System.ComponentModel;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a series that may place its points at custom X values instead of at their
	/// index.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NXYScatterDataPoint : NDataPoint
	{
		#region Constructor

		public NXYScatterDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );

			// Null for series that have no X values; the point then always sits at its index.
			m_XYScatterSeries = m_Series as XYScatterSeries;
		}

		/// <summary>
		/// With custom X values the point sits at its X value, with no width of its own.
		/// </summary>
		public override void CalculateXDimCoordinates()
		{
			if( m_XYScatterSeries != null && m_XYScatterSeries.m_bUseXValues )
			{
				m_fXBegin = m_Series.m_HorizontalAxis.GetValueCoordinate( Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_XYScatterSeries.m_XValues.GetValueForIndex( m_nIndex ) ) );
				m_fXEnd = m_fXBegin;
			}
			else
			{
				base.CalculateXDimCoordinates();
			}
		}

		/// <summary>
		/// With custom X values, a point with a missing X value is not drawn either.
		/// </summary>
		public override bool CanRenderDataPoint()
		{
			if( !base.CanRenderDataPoint() )
				return false;

			if( m_XYScatterSeries != null && m_XYScatterSeries.m_bUseXValues )
				return m_XYScatterSeries.m_XValues.GetValueForIndex( m_nIndex ) != DBNull.Value;

			return true;
		}

		#endregion

		#region Fields

		[NonSerialized]
		protected XYScatterSeries m_XYScatterSeries;

		#endregion
	}
}
