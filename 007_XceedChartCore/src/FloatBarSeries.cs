using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A series of bars that float from a begin value to an end value, for example the tasks of a
	/// schedule. The begin values are the series Values.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class FloatBarSeries : Series
	{
		#region Constructor

		[EditorBrowsable( EditorBrowsableState.Never )]
		public FloatBarSeries()
		{
			// The inherited Values data series serves as the begin values, so BeginValues and
			// Values are the same list.
			m_Values.Name = "Begin Values";
			// The end values take the high role, as the end of a bar plays the part of its high.
			m_EndValues = new DataSeries( DataSeriesType.Double, "End Values", DataSeriesMask.HighValues );

			// These percentages are the bar width and depth that GetInflateMinMax uses for the
			// axis margins.
			m_nWidthPercent = 70;
			m_nDepthPercent = 50;

			m_FloatBarBorder = new LineProperties();
			m_FloatBarFillEffect = new FillEffect();
			m_FloatBarFillEffect.SetSolidColor( Color.Red );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			// Created only when missing, so a repeated call keeps the current data point. The base
			// objects are created first.
			if( m_CurDataPoint == null )
				m_CurDataPoint = new NFloatBarDataPoint();
		}

		#endregion

		#region Properties

		[Category( "Data Series" )]
		[Description( "Provides access to the begin values data series." )]
		public DataSeries BeginValues
		{
			get { return m_Values; }
			set
			{
				// The new data series takes the role (mask) of the old one. The whole series is
				// then rebound so its objects point back to it.
				DataSeries.ReplaceDataSeries( this, ref m_Values, value );
				ReflectorReplicator replicator = new ReflectorReplicator();
				replicator.UpdateBackpointers( this, this );
			}
		}

		[Category( "Data Series" )]
		[Description( "Provides access to the end values data series." )]
		public DataSeries EndValues
		{
			get { return m_EndValues; }
			set
			{
				DataSeries.ReplaceDataSeries( this, ref m_EndValues, value );
				ReflectorReplicator replicator = new ReflectorReplicator();
				replicator.UpdateBackpointers( this, this );
			}
		}

		[Category( "Series Appearance" )]
		[Description( "Controls the fill effect of the float bars." )]
		public FillEffect FloatBarFillEffect
		{
			get { return m_FloatBarFillEffect; }
			set { m_FloatBarFillEffect = value; }
		}

		[Category( "Series Appearance" )]
		[Description( "Controls the border of the float bars." )]
		public LineProperties FloatBarBorder
		{
			get { return m_FloatBarBorder; }
			set { m_FloatBarBorder = value; }
		}

		#endregion

		#region Methods

		public void AddFloatBar( double dBegin, double dEnd )
		{
			// Begin and end are added together, so the same index in both lists forms one bar.
			// Labels are not touched, so they can end up shorter than the values.
			m_Values.Add( dBegin );
			m_EndValues.Add( dEnd );
		}

		public void AddFloatBar( double dBegin, double dEnd, string sLabel )
		{
			m_Values.Add( dBegin );
			m_EndValues.Add( dEnd );
			m_Labels.Add( sLabel );
		}

		#endregion

		#region Overrides

		internal override string GetSeriesTypeStr()
		{
			return "Float Bar";
		}

		internal override SeriesType GetSeriesType()
		{
			return SeriesType.FloatBar;
		}

		internal override string GetFormattedString( int index, string sFormatString )
		{
			// A null template gives an empty string.
			if( sFormatString == null )
				return string.Empty;

			string sResult = sFormatString;
			// <begin> and <end> are replaced before the base class handles the other commands. A
			// template like "<begin> to <end>" therefore shows both ends of the bar.
			ReplaceFormatCommandSeries( "<begin>", m_Values, index, ref sResult );
			ReplaceFormatCommandSeries( "<end>", m_EndValues, index, ref sResult );

			return base.GetFormattedString( index, sResult );
		}

		/// <summary>
		/// The Y range covers the begin and the end values.
		/// </summary>
		internal override object GetMinValue( DimensionType DimType, int nAxisId )
		{
			// The Y range spans both lists. Begins 2 and 4 with ends 5 and 1 give min 1 and max 5,
			// so bars whose end lies below their begin still fit.
			if( DimType == DimensionType.YDimension )
				return GetExtreme( m_Values.GetMinValueDbl(), m_EndValues.GetMinValueDbl(), false );

			return base.GetMinValue( DimType, nAxisId );
		}

		internal override object GetMaxValue( DimensionType DimType, int nAxisId )
		{
			if( DimType == DimensionType.YDimension )
				return GetExtreme( m_Values.GetMaxValueDbl(), m_EndValues.GetMaxValueDbl(), true );

			return base.GetMaxValue( DimType, nAxisId );
		}

		/// <summary>
		/// A bar needs both a begin and an end value.
		/// </summary>
		internal override int GetCategoriesCount()
		{
			// Only indexes with both values form a bar. Five begin values and three end values
			// give three bars.
			return Math.Min( base.GetCategoriesCount(), m_EndValues.Count );
		}

		internal override void GetInflateMinMax( Axis axis, NInflateInfo info )
		{
			// Reset first, so no earlier margins remain when inflation is off.
			info.Reset();

			if( !m_bInflateMargins )
				return;

			info.InflateWithPercentWidth( axis, this, m_nWidthPercent );
			info.InflateWithPercentDepth( axis, this, m_nDepthPercent );
		}

		internal override void RenderDataPoint()
		{
			m_CurDataPoint.GetCenter( ref m_Scene.Bar.Center );
			m_CurDataPoint.GetDimensions( ref m_Scene.Bar.Dimensions );

			Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Scene.Bar,
				m_CurDataPoint.m_FillEffect, m_CurDataPoint.m_LineProps );
		}

		internal override void PopulateLegendSeries()
		{
			LegendDataItem item = new LegendDataItem( m_sName, GetLegendMarkShape(), m_FloatBarBorder, m_FloatBarFillEffect );
			m_Chart.m_Legend.Data.Items.AddEx( item );
		}

		public override DataSeriesCollection GetDataSeries( DataSeriesMask included, DataSeriesMask excluded, bool forceAlign )
		{
			DataSeriesCollection col = base.GetDataSeries( included, excluded, forceAlign );

			// The end values are appended after the base data series, so they come last, as in the
			// grid's last column.
			if( IsDataSeriesIncluded( included, excluded, m_EndValues.m_DataSeriesMask ) )
				col.Add( m_EndValues );

			// Aligned again because the end values were added after the base collection. End
			// values shorter than the first data series are padded with DBNull, and longer ones
			// are trimmed.
			if( !col.IsAligned() && forceAlign )
				col.Align();

			return col;
		}

		internal override void SetDataSeries( DataSeriesCollection col )
		{
			base.SetDataSeries( col );

			foreach( DataSeries ds in col )
			{
				// The end values are recognised by their mask and assigned through EndValues, so
				// they are rebound. If several share the mask, the last one wins.
				if( ds.m_DataSeriesMask == m_EndValues.m_DataSeriesMask )
					EndValues = ds;
			}
		}

		#endregion

		#region Implementation

		static object GetExtreme( object oFirst, object oSecond, bool bMax )
		{
			// DBNull means that list holds no values, so the other extreme is used. When both are
			// DBNull, DBNull is returned.
			if( oFirst == DBNull.Value )
				return oSecond;
			if( oSecond == DBNull.Value )
				return oFirst;

			double dFirst = Xceed.Chart.Utilities.CommonFunctions.ToDouble( oFirst );
			double dSecond = Xceed.Chart.Utilities.CommonFunctions.ToDouble( oSecond );

			// Returns the original object, not the converted double. When the values are equal,
			// oSecond is returned.
			return ( ( dFirst > dSecond ) == bMax ) ? oFirst : oSecond;
		}

		#endregion

		#region Fields

		internal DataSeries m_EndValues;
		internal FillEffect m_FloatBarFillEffect;
		internal LineProperties m_FloatBarBorder;
		internal int m_nWidthPercent;
		internal int m_nDepthPercent;

		#endregion
	}
}
