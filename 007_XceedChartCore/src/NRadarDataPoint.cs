using System;
using System.ComponentModel;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a radar series: category i lies on spoke i of the radar axis, at the distance
	/// of its value.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NRadarDataPoint : NDataPoint
	{
		#region Constructor

		public NRadarDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_RadarSeries = (RadarSeries)m_Series;
		}

		/// <summary>
		/// The point is lifted by the series' z offset, so radar series drawn over each other keep
		/// apart.
		/// </summary>
		public override void Calculate()
		{
			m_dCurValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) );
			DetermineVertOrientation();

			RadarAxis axis = (RadarAxis)m_Series.m_VerticalAxis;
			GLVector vec = axis.GetValueVector( m_dCurValue, m_nIndex );
			vec.z += m_RadarSeries.GetRadarSeriesZOffset();

			m_fXBegin = vec.x;
			m_fXEnd = vec.x;
			m_fYBegin = vec.y;
			m_fYEnd = vec.y;
			m_fZBegin = vec.z;
			m_fZEnd = vec.z;

			DetermineInteractivity();
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = m_RadarSeries.m_RadarFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = m_RadarSeries.m_RadarBorder;
			else
				base.DetermineLineAppearance();
		}

		#endregion

		#region Fields

		[NonSerialized]
		protected RadarSeries m_RadarSeries;

		#endregion
	}
}
