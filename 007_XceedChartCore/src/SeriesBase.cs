using System;
using System.ComponentModel;
using System.Drawing;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Root of all series. Holds the back pointers to the chart, the axes the series is displayed
	/// on, the appearance sub-objects and the render state, and declares the hooks through which
	/// the chart asks a series for its data range, its legend items and its drawing.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public abstract class SeriesBase : IRebindableParent, ICloneable
	{
		#region Constructor

		[EditorBrowsable( EditorBrowsableState.Never )]
		public SeriesBase()
		{
			m_sName = string.Empty;
			m_bVisible = true;
			m_bInflateMargins = false;
			m_Legend = new SeriesLegend();
			m_EmptyDataPointsAppearance = new EmptyDataPointsAppearance();
		}

		#endregion

		#region Properties

		[Category( "Series" )]
		[Description( "Controls the name of the series, shown by its legend item." )]
		public string Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}

		[Category( "Series" )]
		[Description( "Specifies whether the axes leave room for the marks of the series at their ends." )]
		public bool InflateMargins
		{
			get { return m_bInflateMargins; }
			set { m_bInflateMargins = value; }
		}

		[Category( "Series" )]
		[Description( "Controls what the series displays in the legend." )]
		public SeriesLegend Legend
		{
			get { return m_Legend; }
		}

		[Category( "Series" )]
		[Description( "Controls how the empty data points are displayed." )]
		public EmptyDataPointsAppearance EmptyDataPointsAppearance
		{
			get { return m_EmptyDataPointsAppearance; }
		}

		#endregion

		#region IRebindableParent

		public bool CanConvertTo( Type type )
		{
			if( type.IsInstanceOfType( this ) )
				return true;

			return ( m_Parent != null ) && m_Parent.CanConvertTo( type );
		}

		public object ConvertTo( Type type )
		{
			if( type.IsInstanceOfType( this ) )
				return this;

			return ( m_Parent != null ) ? m_Parent.ConvertTo( type ) : null;
		}

		#endregion

		#region ICloneable

		/// <summary>
		/// A deep copy that keeps pointing to the chart and axes of this series (the series editor copies through it).
		/// </summary>
		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Public overridables

		/// <summary>
		/// Binds the series to its owner (the chart) and the objects the series owns to the series.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			m_Parent = parent;
			m_Chart = ( parent != null ) ? parent.ConvertTo( typeof( Chart ) ) as Chart : null;
			m_ChartControl = ( parent != null ) ? parent.ConvertTo( typeof( ChartControlBase ) ) as ChartControlBase : null;
			m_SeriesCollection = ( m_Chart != null ) ? m_Chart.Series : null;

			ReflectorReplicator replicator = new ReflectorReplicator();
			replicator.UpdateBackpointers( this, this );
		}

		/// <summary>
		/// Derived series create their data point cursors here after a load; the base series has no
		/// objects of its own to create.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void CreateNonSerializedObjects()
		{
		}

		/// <summary>
		/// Returns the data series selected by the masks; the base series holds none.
		/// </summary>
		public virtual DataSeriesCollection GetDataSeries( DataSeriesMask included, DataSeriesMask excluded, bool forceAlign )
		{
			return new DataSeriesCollection();
		}

		/// <summary>
		/// True when the series is bound to the vertical or horizontal axis with this id.
		/// </summary>
		public virtual bool IsDisplayedOnAxis( int axisId )
		{
			return ( m_arrVerticalAxes != null && m_arrVerticalAxes.FindInt( axisId ) != -1 ) ||
				( m_arrHorizontalAxes != null && m_arrHorizontalAxes.FindInt( axisId ) != -1 );
		}

		/// <summary>
		/// Binds the series to an axis or unbinds it. Vertical axes go to the vertical list,
		/// horizontal ones to the horizontal list; the first axis of each list is the one the series
		/// is drawn on. The depth axis is shared by all series.
		/// </summary>
		public virtual void DisplayOnAxis( int axisId, bool display )
		{
			TypedArrayList arrAxes = IsVerticalAxis( axisId ) ? m_arrVerticalAxes : m_arrHorizontalAxes;
			if( arrAxes == null || axisId == (int)StandardAxis.Depth )
				return;

			int nPos = arrAxes.FindInt( axisId );
			if( display && nPos == -1 )
				arrAxes.Add( axisId );
			else if( !display && nPos != -1 )
				arrAxes.RemoveAt( nPos );
		}

		public void DisplayOnAxis( StandardAxis axis, bool display )
		{
			DisplayOnAxis( (int)axis, display );
		}

		#endregion

		#region Data

		internal virtual void SetDataSeries( DataSeriesCollection col )
		{
		}

		internal virtual string GetFormattedString( int index, string sFormatString )
		{
			return ( sFormatString == null ) ? string.Empty : sFormatString;
		}

		internal virtual object GetMinValue( DimensionType DimType, int nAxisId )
		{
			return DBNull.Value;
		}

		internal virtual object GetMaxValue( DimensionType DimType, int nAxisId )
		{
			return DBNull.Value;
		}

		/// <summary>
		/// Returns false when the series has no value in this dimension.
		/// </summary>
		internal bool GetMinMaxValueDbl( DimensionType DimType, int nAxisId, ref double dMin, ref double dMax )
		{
			object oMin = GetMinValue( DimType, nAxisId );
			object oMax = GetMaxValue( DimType, nAxisId );

			if( oMin == null || oMax == null || oMin == DBNull.Value || oMax == DBNull.Value )
				return false;

			dMin = Xceed.Chart.Utilities.CommonFunctions.ToDouble( oMin );
			dMax = Xceed.Chart.Utilities.CommonFunctions.ToDouble( oMax );
			return true;
		}

		internal virtual int GetCategoriesCount()
		{
			return 0;
		}

		internal virtual int GetLevelsCount()
		{
			return 0;
		}

		/// <summary>
		/// Widens a range of zero length by one on each side.
		/// </summary>
		internal virtual void GetEqualMinMaxInflate( ref double rMin, ref double rMax )
		{
			rMin -= 1;
			rMax += 1;
		}

		/// <summary>
		/// The base series asks for no margins.
		/// </summary>
		internal virtual void GetInflateMinMax( Axis axis, NInflateInfo info )
		{
			info.Reset();
		}

		/// <summary>
		/// The first depth slot of the series: the slots taken by the series before it.
		/// </summary>
		internal virtual int GetSeriesIndex()
		{
			int nIndex = 0;

			if( m_SeriesCollection == null )
				return 0;

			for( int i = 0; i < m_SeriesCollection.Count; i++ )
			{
				SeriesBase series = m_SeriesCollection[ i ];
				if( series == this )
					break;

				nIndex += series.GetSeriesSpan();
			}

			return nIndex;
		}

		/// <summary>
		/// The number of depth slots the series takes: one, or none when it is hidden.
		/// </summary>
		internal virtual int GetSeriesSpan()
		{
			return m_bVisible ? 1 : 0;
		}

		internal abstract SeriesType GetSeriesType();

		internal abstract string GetSeriesTypeStr();

		/// <summary>
		/// Which other series may share a chart with this one; the base series states no tolerance.
		/// </summary>
		internal virtual SeriesTolerance GetSeriesTolerance()
		{
			return SeriesTolerance.None;
		}

		#endregion

		#region Rendering

		/// <summary>
		/// Resolves the axes the series is drawn on: the first of its vertical and horizontal
		/// axes, and the depth axis.
		/// </summary>
		internal virtual void PrepareForRender()
		{
			if( m_Chart == null )
				return;

			m_VerticalAxis = ( m_arrVerticalAxes != null && m_arrVerticalAxes.Count > 0 ) ? m_Chart.Axis( (int)m_arrVerticalAxes[ 0 ] ) as VerticalAxis : null;
			m_HorizontalAxis = ( m_arrHorizontalAxes != null && m_arrHorizontalAxes.Count > 0 ) ? m_Chart.Axis( (int)m_arrHorizontalAxes[ 0 ] ) : null;
			m_DepthAxis = m_Chart.Axis( StandardAxis.Depth ) as NDepthAxis;
		}

		/// <summary>
		/// One render pass: the chart calls every series once per render mode.
		/// </summary>
		internal virtual void Render( ChartControlScene scene, RenderMode rm )
		{
			m_Scene = scene;
			m_RenderMode = rm;
		}

		/// <summary>
		/// Returns false when the series must not be drawn.
		/// </summary>
		internal virtual bool BeforeRender()
		{
			return m_bVisible;
		}

		internal virtual bool NeedMultipleRenderPass()
		{
			return false;
		}

		internal virtual void RenderMarker( NDataPoint dataPoint )
		{
			RenderMarker( dataPoint, m_Markers );
		}

		/// <summary>
		/// Draws the marker centred on the data point. With AutoDepth the marker is as deep as the
		/// data point.
		/// </summary>
		internal virtual void RenderMarker( NDataPoint dataPoint, Markers markers )
		{
			if( markers == null || !markers.m_bVisible )
				return;

			GLAxisParallelPrimitive prim = m_Scene.GetPrimitiveFromPointStyle( markers.m_Style );

			dataPoint.GetCenter( ref prim.Center );
			prim.Dimensions.x = markers.m_fWidth;
			prim.Dimensions.y = markers.m_fHeight;
			prim.Dimensions.z = markers.m_bAutoDepth ? dataPoint.GetAbsZSize() : markers.m_fDepth;

			Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, prim, markers.m_FillEffect, markers.m_Border );
		}

		/// <summary>
		/// Draws the label text at the end of the arrow that starts on the data point and points
		/// away from it: the arrow in the line pass, the text in the text pass.
		/// </summary>
		internal virtual void RenderDataLabel( NDataPoint dataPoint )
		{
			if( !m_DataLabels.CanDraw( dataPoint.m_nIndex ) || !dataPoint.CanRenderDataLabel() )
				return;

			GLVector vecBegin = dataPoint.GetLabelBeginVector();
			GLVector vecEnd = vecBegin;
			float fArrowLength = m_DataLabels.m_fArrowLength;

			if( dataPoint.GetDisplayVertOrientation() == VerticalOrientation.Down )
				vecEnd.y -= fArrowLength;
			else
				vecEnd.y += fArrowLength;

			switch( m_RenderMode )
			{
				case RenderMode.rmLines:
					if( fArrowLength > 0 && m_DataLabels.m_ArrowLine.CanRender() )
					{
						m_DataLabels.m_ArrowLine.Activate( m_Scene );
						m_Scene.Line.v1 = vecBegin;
						m_Scene.Line.v2 = vecEnd;
						m_Scene.Line.RenderBorder();
					}
					break;

				case RenderMode.rmText:
					m_DataLabels.m_Text.Render( m_Scene, m_Chart.Camera, vecEnd, GetFormattedString( dataPoint.m_nIndex, m_DataLabels.m_sFormat ) );
					break;
			}
		}

		#endregion

		#region Legend

		/// <summary>
		/// One item with the series name and its mark.
		/// </summary>
		internal virtual void PopulateLegendSeries()
		{
			LegendDataItem item = new LegendDataItem( GetLegendMarkShape() );
			item.Text = m_sName;

			m_Chart.m_Legend.Data.Items.AddEx( item );
		}

		/// <summary>
		/// Series without custom legend items show their series item.
		/// </summary>
		internal virtual void PopulateLegendSeriesCustom()
		{
			PopulateLegendSeries();
		}

		/// <summary>
		/// Series without data point items show their series item.
		/// </summary>
		internal virtual void PopulateLegendDataPoints()
		{
			PopulateLegendSeries();
		}

		internal virtual LegendMarkShape GetLegendMarkShape()
		{
			return LegendMarkShape.Rectangle;
		}

		/// <summary>
		/// A zero-width line: the legend item shows its mark only.
		/// </summary>
		internal virtual void GetLegendLineInfo( out LineProperties lp )
		{
			lp = new LineProperties( 0, Color.Black );
		}

		internal virtual bool HasLegendLine()
		{
			return false;
		}

		internal virtual bool SupportsMarkers()
		{
			return false;
		}

		internal static LegendMarkShape GetShapeFromPointStyle( PointStyle style )
		{
			return LegendMarkShape.Rectangle;
		}

		internal static LegendMarkShape GetShapeFromBarStyle( BarStyle style )
		{
			return LegendMarkShape.Rectangle;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// True when the kind of data series is asked for and not excluded.
		/// </summary>
		protected bool IsDataSeriesIncluded( DataSeriesMask included, DataSeriesMask excluded, DataSeriesMask mask )
		{
			return ( ( included & mask ) != 0 ) && ( ( excluded & mask ) == 0 );
		}

		/// <summary>
		/// Replaces the command (for example "&lt;value&gt;") by the data series' value at the
		/// index, in the series' value format; a missing value gives an empty text.
		/// </summary>
		protected void ReplaceFormatCommandSeries( string sCommand, DataSeries dataSeries, int index, ref string sFormat )
		{
			if( sFormat.IndexOf( sCommand ) == -1 )
				return;

			string sValue = string.Empty;
			if( dataSeries != null )
			{
				object oValue = dataSeries.GetValueForIndex( index );
				sValue = ( dataSeries.ValueFormat != null ) ? dataSeries.ValueFormat.FormatValue( oValue ) : Convert.ToString( oValue );
			}

			sFormat = sFormat.Replace( sCommand, sValue );
		}

		protected void ReplaceFormatCommandValue( string sCommand, double dValue, ValueFormatting valueFormat, ref string sFormat )
		{
			if( sFormat.IndexOf( sCommand ) == -1 )
				return;

			sFormat = sFormat.Replace( sCommand, valueFormat.FormatValue( dValue ) );
		}

		bool IsVerticalAxis( int axisId )
		{
			if( m_Chart != null )
			{
				Axis axis = m_Chart.Axis( axisId );
				if( axis != null )
					return axis.m_AxisOrientation == AxisOrientation.Vertical;
			}

			return axisId == (int)StandardAxis.PrimaryY || axisId == (int)StandardAxis.SecondaryY;
		}

		#endregion

		#region Fields

		// back pointers
		[NonSerialized]
		internal IRebindableParent m_Parent;
		[NonSerialized]
		internal Chart m_Chart;
		[NonSerialized]
		internal SeriesCollection m_SeriesCollection;
		[NonSerialized]
		internal ChartControlBase m_ChartControl;

		// render state
		[NonSerialized]
		internal ChartControlScene m_Scene;
		[NonSerialized]
		internal RenderMode m_RenderMode;
		[NonSerialized]
		internal SeriesRenderPass m_SeriesRenderPass;
		[NonSerialized]
		internal bool m_bFirstSeriesRenderPass;

		// data point cursors
		[NonSerialized]
		[ChildField]
		internal NDataPoint m_CurDataPoint;
		[NonSerialized]
		[ChildField]
		internal NDataPoint m_PrevDataPoint;
		[NonSerialized]
		[ChildField]
		internal NDataPoint m_NextDataPoint;

		// axes resolved by PrepareForRender
		[NonSerialized]
		internal Axis m_HorizontalAxis;
		[NonSerialized]
		internal VerticalAxis m_VerticalAxis;
		[NonSerialized]
		internal NDepthAxis m_DepthAxis;

		internal string m_sName;
		internal bool m_bVisible;
		internal bool m_bInflateMargins;

		internal SeriesLegend m_Legend;
		internal Appearance m_Appearance;
		internal DataLabels m_DataLabels;
		internal Markers m_Markers;
		internal SeriesInteractivity m_Interactivity;
		internal EmptyDataPointsAppearance m_EmptyDataPointsAppearance;

		internal TypedArrayList m_arrVerticalAxes;
		internal TypedArrayList m_arrHorizontalAxes;

		#endregion
	}
}
