using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Linear numeric scale. The range comes from the series (or Min and Max), the major ticks are
	/// steps counted from Origin, and the range is widened to whole steps when RoundToTickMin and
	/// RoundToTickMax are set.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public sealed class AxisScaleNumeric : AxisScaleValue
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public AxisScaleNumeric()
		{
			m_MajorTickMode = MajorTickModeNumeric.Auto;
			m_dOrigin = 0;
			m_dCustomStep = 1;
		}

		#endregion

		#region Properties

		/// <summary>
		/// How the major ticks are found.
		/// </summary>
		[Description( "Specifies the mode in which the major ticks are calculated." ), Category( "Ticks" )]
		public MajorTickModeNumeric MajorTickMode
		{
			get { return m_MajorTickMode; }
			set { m_MajorTickMode = value; }
		}

		/// <summary>
		/// The value from which the ticks are counted.
		/// </summary>
		[Description( "Specifies the value from which the major ticks are counted." ), Category( "Ticks" )]
		public double Origin
		{
			get { return m_dOrigin; }
			set { m_dOrigin = value; }
		}

		/// <summary>
		/// The step between major ticks when MajorTickMode is CustomStep.
		/// </summary>
		[Description( "Specifies the step between major ticks when the major tick mode is CustomStep." ), Category( "Ticks" )]
		public double CustomStep
		{
			get { return m_dCustomStep; }
			set { m_dCustomStep = value; }
		}

		#endregion

		#region Methods

		internal override void Calculate()
		{
			CalculateMinMax();

			m_Axis.Ruler.Calculate();
			InflateWithSeries();

			CalculateMajorTicks();
			CalculateMinorTicks();
		}

		void CalculateMajorTicks()
		{
			if( m_MajorTickMode == MajorTickModeNumeric.Values )
			{
				m_arrMajorTicks.Clear();
				m_arrMajorTicks.AddRange( m_Axis.m_arrManualMajorTicks );
				InflateMinMaxWithMajorTicks();
				return;
			}

			double dTotal = Math.Abs( m_dMax - m_dMin );
			double dStep = m_dCustomStep;

			// A custom step that is not positive, or would give more than 1000 ticks, gives way to
			// the automatic step.
			if( m_MajorTickMode == MajorTickModeNumeric.Auto || dStep <= 0 || dTotal / dStep > 1000 )
				dStep = m_StepCalc.Calculate( dTotal, m_nMaxTickCount );

			// Only an automatic end is moved out to a whole step.
			m_MajorTickCalc.SetOrigin( true, m_dOrigin );
			m_MajorTickCalc.SetRangeModifiers( m_bRoundToTickMin && m_bAutoMin, m_bRoundToTickMax && m_bAutoMax );
			m_MajorTickCalc.SetRange( m_dMin, m_dMax );
			m_MajorTickCalc.SetStep( dStep );
			m_MajorTickCalc.Calculate();
			m_MajorTickCalc.GetModifiedRange( ref m_dMin, ref m_dMax );
		}

		void CalculateMinorTicks()
		{
			if( m_bAutoMinorTicks )
			{
				m_MinorTickCalc.SetDensity( m_nMinorTickCount );
				m_MinorTickCalc.Calculate();
			}
			else
			{
				m_arrMinorTicks.Clear();
				m_arrMinorTicks.AddRange( m_Axis.m_arrManualMinorTicks );
			}
		}

		#endregion

		#region Fields

		internal MajorTickModeNumeric m_MajorTickMode;
		internal double m_dOrigin;
		internal double m_dCustomStep;

		#endregion
	}
}
