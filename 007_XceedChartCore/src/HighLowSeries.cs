using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A series of bars that each run from a low value to a high value. The high values are the
	/// series Values; a bar whose high is below its low is drawn with the low fill and border.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class HighLowSeries : XYScatterSeries
	{
		#region Constructor

		[EditorBrowsable( EditorBrowsableState.Never )]
		public HighLowSeries()
		{
			// The inherited Values series holds the highs; only its name changes.
			m_Values.Name = "High Values";
			// The LowValues mask is what GetDataSeries and SetDataSeries use to tell this series
			// from the highs.
			m_LowValues = new DataSeries( DataSeriesType.Double, "Low Values", DataSeriesMask.LowValues );

			m_HighFillEffect = new FillEffect();
			m_HighFillEffect.SetSolidColor( Color.Blue );
			m_LowFillEffect = new FillEffect();
			m_LowFillEffect.SetSolidColor( Color.Red );
			m_HighBorder = new LineProperties();
			m_LowBorder = new LineProperties();
			m_nDepthPercent = 50;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			// Created only when absent, so a repeated call keeps the existing data point.
			if( m_CurDataPoint == null )
				m_CurDataPoint = new NHighLowDataPoint();
		}

		#endregion

		#region Properties

		[Category( "Data Series" )]
		[Description( "Provides access to the high values data series." )]
		public DataSeries HighValues
		{
			get { return m_Values; }
			set
			{
				DataSeries.ReplaceDataSeries( this, ref m_Values, value );
				// Rebinds the objects the series owns, including the replaced data series, to this
				// series.
				ReflectorReplicator replicator = new ReflectorReplicator();
				replicator.UpdateBackpointers( this, this );
			}
		}

		[Category( "Data Series" )]
		[Description( "Provides access to the low values data series." )]
		public DataSeries LowValues
		{
			get { return m_LowValues; }
			set
			{
				DataSeries.ReplaceDataSeries( this, ref m_LowValues, value );
				ReflectorReplicator replicator = new ReflectorReplicator();
				replicator.UpdateBackpointers( this, this );
			}
		}

		[Category( "Series Appearance" )]
		[Description( "Controls the fill effect of the bars whose high is above their low." )]
		public FillEffect HighFillEffect
		{
			get { return m_HighFillEffect; }
			set { m_HighFillEffect = value; }
		}

		[Category( "Series Appearance" )]
		[Description( "Controls the fill effect of the bars whose high is below their low." )]
		public FillEffect LowFillEffect
		{
			get { return m_LowFillEffect; }
			set { m_LowFillEffect = value; }
		}

		#endregion

		#region Overrides

		internal override string GetSeriesTypeStr()
		{
			return "High Low";
		}

		internal override SeriesType GetSeriesType()
		{
			return SeriesType.HighLow;
		}

		internal override string GetFormattedString( int index, string sFormatString )
		{
			// A null format gives an empty string and never reaches the base formatting.
			if( sFormatString == null )
				return string.Empty;

			string sResult = sFormatString;
			// The high and low commands are replaced first; the base class then handles the
			// commands left in the string.
			ReplaceFormatCommandSeries( "<high>", m_Values, index, ref sResult );
			ReplaceFormatCommandSeries( "<low>", m_LowValues, index, ref sResult );

			return base.GetFormattedString( index, sResult );
		}

		/// <summary>
		/// The Y range covers the high and the low values.
		/// </summary>
		internal override object GetMinValue( DimensionType DimType, int nAxisId )
		{
			if( DimType == DimensionType.YDimension )
				return GetExtreme( m_Values.GetMinValueDbl(), m_LowValues.GetMinValueDbl(), false );

			return base.GetMinValue( DimType, nAxisId );
		}

		internal override object GetMaxValue( DimensionType DimType, int nAxisId )
		{
			if( DimType == DimensionType.YDimension )
				return GetExtreme( m_Values.GetMaxValueDbl(), m_LowValues.GetMaxValueDbl(), true );

			return base.GetMaxValue( DimType, nAxisId );
		}

		/// <summary>
		/// A point needs both a high and a low value.
		/// </summary>
		internal override int GetCategoriesCount()
		{
			// For example, 10 high values and 8 low values give 8 points.
			return Math.Min( base.GetCategoriesCount(), m_LowValues.Count );
		}

		internal override void GetInflateMinMax( Axis axis, NInflateInfo info )
		{
			// Reset first, so with margins off the info carries no margin from an earlier call.
			info.Reset();

			if( !m_bInflateMargins )
				return;

			info.InflateWithPercentDepth( axis, this, m_nDepthPercent );
		}

		/// <summary>
		/// The bar runs from the low to the high value, in the width of its category cell.
		/// </summary>
		internal override void RenderDataPoint()
		{
			m_CurDataPoint.GetCenter( ref m_Scene.Bar.Center );
			m_CurDataPoint.GetDimensions( ref m_Scene.Bar.Dimensions );

			Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Scene.Bar,
				m_CurDataPoint.m_FillEffect, m_CurDataPoint.m_LineProps );
		}

		internal override void PopulateLegendSeries()
		{
			// The legend shows only the high border and fill, whatever the direction of the bars.
			LegendDataItem item = new LegendDataItem( m_sName, GetLegendMarkShape(), m_HighBorder, m_HighFillEffect );
			m_Chart.m_Legend.Data.Items.AddEx( item );
		}

		public override DataSeriesCollection GetDataSeries( DataSeriesMask included, DataSeriesMask excluded, bool forceAlign )
		{
			DataSeriesCollection col = base.GetDataSeries( included, excluded, forceAlign );

			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.LowValues ) )
				col.Add( m_LowValues );

			// The low values are added after the base alignment, so the collection is aligned
			// again when alignment is forced.
			if( !col.IsAligned() && forceAlign )
				col.Align();

			return col;
		}

		internal override void SetDataSeries( DataSeriesCollection col )
		{
			base.SetDataSeries( col );

			// If the collection holds several LowValues series, the last one is kept.
			foreach( DataSeries ds in col )
			{
				if( ds.m_DataSeriesMask == DataSeriesMask.LowValues )
					LowValues = ds;
			}
		}

		#endregion

		#region Implementation

		static object GetExtreme( object oFirst, object oSecond, bool bMax )
		{
			// An empty side (DBNull) defers to the other, so both empty gives DBNull.
			if( oFirst == DBNull.Value )
				return oSecond;
			if( oSecond == DBNull.Value )
				return oFirst;

			double dFirst = Xceed.Chart.Utilities.CommonFunctions.ToDouble( oFirst );
			double dSecond = Xceed.Chart.Utilities.CommonFunctions.ToDouble( oSecond );

			// GetExtreme(5, 3, true) gives 5 and GetExtreme(5, 3, false) gives 3; equal values
			// give oSecond.
			return ( ( dFirst > dSecond ) == bMax ) ? oFirst : oSecond;
		}

		#endregion

		#region Fields

		internal DataSeries m_LowValues;
		internal FillEffect m_HighFillEffect;
		internal FillEffect m_LowFillEffect;
		internal LineProperties m_HighBorder;
		internal LineProperties m_LowBorder;
		internal int m_nDepthPercent;

		#endregion
	}
}
