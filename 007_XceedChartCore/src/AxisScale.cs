using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Base of the axis scales: the range m_dMin..m_dMax and the major and minor ticks, which the
	/// tick calculators write straight into m_arrMajorTicks and m_arrMinorTicks.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public abstract class AxisScale
	{
		#region Constructors

		protected AxisScale()
		{
			m_arrMajorTicks = new TypedArrayList( typeof( double ) );
			m_arrMinorTicks = new TypedArrayList( typeof( double ) );
			m_nMinorTickCount = 0;
			m_bAutoLabels = true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Number of minor ticks between two major ticks.
		/// </summary>
		[Description( "Specifies the number of minor ticks between two major ticks." ), Category( "Ticks" )]
		public int MinorTickCount
		{
			get { return m_nMinorTickCount; }
			set { m_nMinorTickCount = ( value < 0 ) ? 0 : value; }
		}

		/// <summary>
		/// When true the labels are made from the tick values, otherwise they are taken from the
		/// axis' Labels.
		/// </summary>
		[Description( "Specifies whether the labels are generated automatically." ), Category( "Labels" )]
		public bool AutoLabels
		{
			get { return m_bAutoLabels; }
			set { m_bAutoLabels = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates the tick calculators and binds them to the tick arrays.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void CreateNonSerializedObjects()
		{
			if( m_MajorTickCalc == null )
				m_MajorTickCalc = new NAxisMajorTickCalculator();
			if( m_MinorTickCalc == null )
				m_MinorTickCalc = new NAxisMinorTickCalculator();

			m_MajorTickCalc.SetTickArray( m_arrMajorTicks );
			m_MinorTickCalc.SetMasterTickArray( m_arrMajorTicks );
			m_MinorTickCalc.SetTickArray( m_arrMinorTicks );
		}

		/// <summary>
		/// Binds the scale to its axis; the calculators are created first when missing.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void UpdateBackpointers( IRebindableParent parent )
		{
			if( m_MajorTickCalc == null || m_MinorTickCalc == null )
				CreateNonSerializedObjects();

			m_Axis = (Axis)parent.ConvertTo( typeof( Axis ) );
		}

		/// <summary>
		/// Computes the range and the ticks. A scale that has no calculation of its own has no
		/// ticks.
		/// </summary>
		internal virtual void Calculate()
		{
			m_arrMajorTicks.Clear();
			m_arrMinorTicks.Clear();
		}

		/// <summary>
		/// Renders the labels of the scale through the axis.
		/// </summary>
		internal abstract void RenderTexts();

		/// <summary>
		/// Collects the margins that the series on the axis ask for; the largest request of each
		/// kind wins.
		/// </summary>
		internal void GetInflateInfo( ref NInflateInfo inflateInfo )
		{
			inflateInfo.Reset();

			TypedArrayList arrSeries = new TypedArrayList( typeof( int ) );
			m_Axis.m_Chart.Axes.GetAllSeriesForAxis( m_Axis.m_nAxisId, ref arrSeries );

			NInflateInfo seriesInfo = new NInflateInfo();
			for( int i = 0; i < arrSeries.Count; i++ )
			{
				seriesInfo.Reset();
				m_Axis.m_Chart.Series[ (int)arrSeries[ i ] ].GetInflateMinMax( m_Axis, seriesInfo );
				inflateInfo.AccumulateMinMax( seriesInfo );
			}
		}

		/// <summary>
		/// The width of the range in the units that the ruler spreads over the axis.
		/// </summary>
		public double GetTotal()
		{
			return Math.Abs( TransformValue( m_dMax ) - TransformValue( m_dMin ) );
		}

		/// <summary>
		/// Maps a scale value to the linear units of the ruler; the identity for linear scales.
		/// </summary>
		internal virtual double TransformValue( double dValue )
		{
			return dValue;
		}

		#endregion

		#region Fields

		[NonSerialized]
		internal Axis m_Axis;

		internal double m_dMin;
		internal double m_dMax;

		internal TypedArrayList m_arrMajorTicks;
		internal TypedArrayList m_arrMinorTicks;

		[NonSerialized]
		[ChildField]
		internal NAxisMajorTickCalculator m_MajorTickCalc;
		[NonSerialized]
		[ChildField]
		internal NAxisMinorTickCalculator m_MinorTickCalc;

		internal int m_nMinorTickCount;
		internal bool m_bAutoLabels;

		#endregion
	}
}
