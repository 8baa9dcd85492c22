using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Logarithmic scale: the ruler spreads the logarithms of the values, the major ticks are whole
	/// powers of the base and the minor ticks are spaced evenly between them in log space. Values
	/// that are not positive have no logarithm; they map to the start of the scale.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public sealed class AxisScaleLogarithmic : AxisScaleValue
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public AxisScaleLogarithmic()
		{
			m_dLogarithmBase = 10;
		}

		#endregion

		#region Methods

		internal override void Calculate()
		{
			CalculateMinMax();
			MakeRangePositive();

			m_Axis.Ruler.Calculate();
			InflateWithSeries();

			CalculateMajorTicks();

			if( m_bAutoMinorTicks )
			{
				m_MinorTickCalc.SetDensity( m_nMinorTickCount );
				m_MinorTickCalc.CalculateLogarithmic( m_dLogarithmBase );
			}
			else
			{
				m_arrMinorTicks.Clear();
				m_arrMinorTicks.AddRange( m_Axis.m_arrManualMinorTicks );
			}
		}

		/// <summary>
		/// Inflates in log space, so a margin is the same length at both ends of the axis.
		/// </summary>
		internal override void InflateWithSeries()
		{
			NInflateInfo inflateInfo = new NInflateInfo();
			GetInflateInfo( ref inflateInfo );

			if( !inflateInfo.HasInflate() )
				return;

			double dSizeMin = 0;
			double dSizeMax = 0;
			inflateInfo.GetSizeMinMaxInflate( m_Axis, ref dSizeMin, ref dSizeMax );

			dSizeMin = Math.Max( dSizeMin, inflateInfo.m_dScaleMin );
			dSizeMax = Math.Max( dSizeMax, inflateInfo.m_dScaleMax );

			m_dMin = Math.Pow( m_dLogarithmBase, TransformValue( m_dMin ) - dSizeMin );
			m_dMax = Math.Pow( m_dLogarithmBase, TransformValue( m_dMax ) + dSizeMax );
		}

		internal override double TransformValue( double dValue )
		{
			if( dValue <= 0 )
				dValue = ( m_dMin > 0 ) ? m_dMin : 1;

			return CommonFunctions.Logarithm( m_dLogarithmBase, dValue );
		}

		/// <summary>
		/// Ticks at whole powers: the automatic step is at least one decade.
		/// </summary>
		void CalculateMajorTicks()
		{
			double dLogMin = TransformValue( m_dMin );
			double dLogMax = TransformValue( m_dMax );
			double dStep = Math.Max( 1.0, Math.Ceiling( m_StepCalc.Calculate( dLogMax - dLogMin, m_nMaxTickCount ) ) );

			m_MajorTickCalc.SetOrigin( true, 0 );
			m_MajorTickCalc.SetRangeModifiers( m_bRoundToTickMin && m_bAutoMin, m_bRoundToTickMax && m_bAutoMax );
			m_MajorTickCalc.SetRange( dLogMin, dLogMax );
			m_MajorTickCalc.SetStep( dStep );
			m_MajorTickCalc.Calculate();
			m_MajorTickCalc.GetModifiedRange( ref dLogMin, ref dLogMax );
			m_MajorTickCalc.RaiseWithBase( m_dLogarithmBase );

			m_dMin = Math.Pow( m_dLogarithmBase, dLogMin );
			m_dMax = Math.Pow( m_dLogarithmBase, dLogMax );
		}

		/// <summary>
		/// A range that reaches zero or below starts at 1 instead (or one decade below a maximum
		/// under 1); a range with no positive value becomes 1..base.
		/// </summary>
		void MakeRangePositive()
		{
			if( m_dMax <= 0 )
			{
				m_dMin = 1;
				m_dMax = m_dLogarithmBase;
			}
			else if( m_dMin <= 0 )
			{
				m_dMin = ( m_dMax > 1 ) ? 1 : m_dMax / m_dLogarithmBase;
			}
		}

		#endregion

		#region Fields

		internal double m_dLogarithmBase;

		#endregion
	}
}
