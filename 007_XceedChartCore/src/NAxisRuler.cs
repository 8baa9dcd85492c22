using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The model-space extent of an axis, m_fBegin..m_fEnd, over which the scale is spread: the
	/// scale minimum maps to m_fBegin and the maximum to m_fEnd. The extent is a part of the chart
	/// box given in percent by m_nPositionStartPercent and m_nPositionEndPercent.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class NAxisRuler
	{
		#region Constructors

		public NAxisRuler()
		{
			m_nPositionStartPercent = 0;
			m_nPositionEndPercent = 100;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Takes the extent from the chart box along the axis direction (y, x or z) and the
		/// position percents, then the mapping from the current scale.
		/// </summary>
		public void Calculate()
		{
			Chart chart = m_Axis.m_Chart;
			float fBegin, fEnd;

			switch( m_Axis.m_AxisOrientation )
			{
				case AxisOrientation.Horizontal:
					fBegin = chart.BeginX;
					fEnd = chart.EndX;
					break;
				case AxisOrientation.Depth:
					fBegin = chart.BeginZ;
					fEnd = chart.EndZ;
					break;
				default:
					fBegin = chart.BeginY;
					fEnd = chart.EndY;
					break;
			}

			// For example a box of 0..100 with 20 and 60 percent gives 20..60.
			m_fBegin = fBegin + ( fEnd - fBegin ) * m_nPositionStartPercent / 100.0f;
			m_fEnd = fBegin + ( fEnd - fBegin ) * m_nPositionEndPercent / 100.0f;

			CalculateBeginAndScale();
		}

		/// <summary>
		/// Computes the mapping of the current scale range onto m_fBegin..m_fEnd.
		/// </summary>
		public void CalculateBeginAndScale()
		{
			AxisScale scale = m_Axis.Scale;
			m_dScaleBegin = scale.TransformValue( scale.m_dMin );
			double dTotal = scale.TransformValue( scale.m_dMax ) - m_dScaleBegin;

			// An empty range has no mapping; every value then falls in the middle of the ruler.
			m_dFactor = ( dTotal == 0 ) ? 0 : ( m_fEnd - m_fBegin ) / dTotal;
		}

		/// <summary>
		/// The model coordinate of a scale value, e.g. 25 on a 0..100 scale over 0..40 gives 10.
		/// </summary>
		public float GetValueCoordinate( double dValue )
		{
			if( m_dFactor == 0 )
				return ( m_fBegin + m_fEnd ) / 2.0f;

			return (float)( m_fBegin + ( m_Axis.Scale.TransformValue( dValue ) - m_dScaleBegin ) * m_dFactor );
		}

		/// <summary>
		/// The length of the ruler.
		/// </summary>
		public float GetSize()
		{
			return Math.Abs( m_fEnd - m_fBegin );
		}

		#endregion

		#region Fields

		public float m_fBegin;
		public float m_fEnd;
		public int m_nPositionStartPercent;
		public int m_nPositionEndPercent;

		internal Axis m_Axis;

		[NonSerialized]
		double m_dScaleBegin;
		[NonSerialized]
		double m_dFactor;

		#endregion
	}
}
