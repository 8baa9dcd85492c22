/*
 * Defines two chart series, a point series and a pie series, plus a helper that works out how far
 * an axis range must grow so that fixed-size marks fit. Both series add a parallel data series to
 * the inherited values and labels: Z values for points and detachments for pies. AddPoint and
 * AddPie append to these lists together, and GetDataSeries aligns them on request. Rendering is
 * split in two. BeforeRender picks and sizes one shared scene primitive, then RenderDataPoint
 * draws that primitive for each point from the already calculated m_CurDataPoint. NInflateInfo
 * collects margins in size units or scale units, and GetSizeMinMaxInflate turns the size margins
 * into axis scale units.
 */
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Scatter series that draws every point as a scene primitive chosen by PointStyle, with equal
	/// width, height and depth. Z values are optional and only affect ranges and category counts
	/// when UseZValues is set.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public sealed class PointSeries : XYScatterSeries
	{
		// relevant members for serialization
		internal PointStyle m_PointStyle;
		/// <summary>
		/// Edge length used for all three primitive dimensions and for axis margin inflation;
		/// defaults to 4.
		/// </summary>
		internal float m_fSize;
		/// <summary>
		/// When false, the Z range is reported as 0 and the Z series does not limit the category
		/// count, though AddPoint still fills it.
		/// </summary>
		internal bool m_bUseZValues;
		/// <summary>
		/// Kept parallel to the Y and X values; each AddPoint overload appends one entry to it.
		/// </summary>
		internal DataSeries m_ZValues;

		/// <summary>
		/// In this class the fill effect and the border below are used only for the legend entry;
		/// points are drawn with the fill and line of m_CurDataPoint.
		/// </summary>
		internal FillEffect m_PointFillEffect;
		internal LineProperties m_PointBorder;

		// non serialized members
		[NonSerialized]
		internal GLAxisParallelPrimitive m_Prim;

		/// <summary>
		/// Defaults are Bar style, size 4, a Double Z series tagged with the ZValues mask, and a
		/// solid red legend fill.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public PointSeries()
		{
			PointStyle = PointStyle.Bar;
			m_fSize = 4.0f;
			m_ZValues = new DataSeries( DataSeriesType.Double,
				"Z Value", DataSeriesMask.ZValues );	
			m_PointBorder = new LineProperties();
			m_PointFillEffect = new FillEffect();
			m_PointFillEffect.SetSolidColor( Color.Red );
		}

		/// <summary>
		/// The point-specific data point is created only when none exists, so a repeated call keeps
		/// the current instance.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();
			if( m_CurDataPoint == null )
				m_CurDataPoint = new NPointDataPoint();
		}
		
		internal override string GetSeriesTypeStr()
		{
			return "Point";
		}

		internal override SeriesType GetSeriesType()
		{
			return SeriesType.Point;
		}
		
		/// <summary>
		/// The &lt;zvalue&gt; command is replaced first, then base handles the remaining commands
		/// on the partly formatted text. A null format gives an empty string.
		/// </summary>
		internal override string GetFormattedString( int index, string sFormatString )
		{
			if( sFormatString == null )
				return string.Empty;

			string sResult = sFormatString;
			ReplaceFormatCommandSeries( "<zvalue>", m_ZValues, index, ref sResult );
			
			sResult = base.GetFormattedString( index, sResult );

			return sResult;
		}

		/// <summary>
		/// The Z range comes from the Z series only when UseZValues is on; otherwise Z is pinned to
		/// 0. GetMaxValue below mirrors this.
		/// </summary>
		internal override object GetMinValue( DimensionType DimType, int nAxisId )
		{
			if( DimType == DimensionType.ZDimension )
			{
				if( m_bUseZValues )
					return m_ZValues.GetMinValueDbl();
				else
					return 0;
			}
			else
				return base.GetMinValue( DimType, nAxisId );
		}

		internal override object GetMaxValue( DimensionType DimType, int nAxisId )
		{
			if( DimType == DimensionType.ZDimension )
			{
				if( m_bUseZValues )
					return m_ZValues.GetMaxValueDbl();
				else
					return 0;
			}
			else
				return base.GetMaxValue( DimType, nAxisId );
		}

		/// <summary>
		/// Resetting first means a call that returns early, or any axis that none of the three
		/// calls matches, leaves zero inflation. Each InflateWithSize call acts only on its own
		/// axis kind, so one of the three applies per axis. Example: size 4 on a non-dimension axis
		/// gives a size margin of 2 at both ends.
		/// </summary>
		internal override void GetInflateMinMax( Axis axis, NInflateInfo info )
		{
			info.Reset();
			
			if( !m_bInflateMargins )
				return;
			
			info.InflateWithSizeWidth( axis, m_fSize );
			info.InflateWithSizeHeight( axis, m_fSize );
			info.InflateWithSizeDepth( axis, m_fSize );
		}

		/// <summary>
		/// Widens a degenerate range by one unit on each side, so values all equal to 5 give the
		/// range 4 to 6.
		/// </summary>
		internal override void GetEqualMinMaxInflate( ref double rMin, ref double rMax )
		{
			rMin -= 1;
			rMax += 1;
		}

		/// <summary>
		/// Fetches the primitive for the current style once per render pass. Unlike the pie series
		/// this always returns true, even with no data.
		/// </summary>
		internal override bool BeforeRender()
		{
			base.BeforeRender();
			m_Prim = m_Scene.GetPrimitiveFromPointStyle( m_PointStyle );
			return true;
		}

		/// <summary>
		/// Needs BeforeRender to have set m_Prim and the current data point to be calculated. It
		/// moves the shared primitive to the point centre and makes it a Size-sided box before
		/// drawing.
		/// </summary>
		internal override void RenderDataPoint()
		{
			m_CurDataPoint.GetCenter( ref m_Prim.Center );

			m_Prim.Dimensions.x = m_fSize;
			m_Prim.Dimensions.y = m_fSize;
			m_Prim.Dimensions.z = m_fSize;

			Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Prim,
				m_CurDataPoint.m_FillEffect, m_CurDataPoint.m_LineProps );
		}

		/// <summary>
		/// The legend entry uses the series-level border and fill, not any per-point appearance.
		/// </summary>
		internal override void PopulateLegendSeries()
		{
			LegendDataItem entry = new LegendDataItem( m_sName,
				GetLegendMarkShape(), m_PointBorder, m_PointFillEffect );

			m_Chart.m_Legend.Data.Items.AddEx( entry );
		}

		internal override LegendMarkShape GetLegendMarkShape()
		{
			return SeriesBase.GetShapeFromPointStyle( m_PointStyle );
		}

		/// <summary>
		/// With Z values on, the count is limited by the shorter list. For example, 10 values and 8
		/// Z values give 8 categories.
		/// </summary>
		internal override int GetCategoriesCount()
		{
			int nCategoriesCount = base.GetCategoriesCount();

			if( m_bUseZValues )
				nCategoriesCount = Math.Min( nCategoriesCount, ZValues.Count );

			return nCategoriesCount;
		}

		/// <summary>
		/// Any series in the collection carrying the ZValues mask is assigned through the property.
		/// If several match, the last one wins.
		/// </summary>
		internal override void SetDataSeries( DataSeriesCollection col )
		{
			base.SetDataSeries( col );

			foreach( DataSeries ds in col )
			{
				if( ds.m_DataSeriesMask == DataSeriesMask.ZValues )
					ZValues = ds;
			}
		}

		#region Properties
		[Description( "Controls the point style." )]
		[Category( "Options" )]
		public PointStyle PointStyle
		{
			get
			{
				return m_PointStyle;
			}
			set
			{
				m_PointStyle = value;
			}
		}

		[Category( "Options" )]
		[Description( "Controls the size of the value point marks." )]
		public float Size
		{
			get
			{
				return m_fSize;
			}
			set
			{
				m_fSize = value;
			}
		}

		[Category( "Options" )]
		[Description( "Specifies whether custom Z positions should be used." )]
		public bool UseZValues
		{
			get
			{
				return m_bUseZValues;
			}
			set
			{
				m_bUseZValues = value;
			}
		}

		[Description( "z values data series." )]
		[Category( "Data Series" )]
		public DataSeries ZValues
		{
			get
			{
				return m_ZValues;
			}
			set
			{
				// Swaps in the new series, then walks the whole series so that contained objects
				// point back to it.
				DataSeries.ReplaceDataSeries( this, ref m_ZValues, value );

                ReflectorReplicator rep = new ReflectorReplicator();
                rep.UpdateBackpointers( this, this );
			}
		}

		[Category( "Series Appearance" )]
		[Description( "Controls the fill effects applied on the points" )]
		public FillEffect PointFillEffect
		{
			get
			{
				return m_PointFillEffect;
			}
			set
			{
				m_PointFillEffect = value;
			}
		}

		[Category( "Series Appearance" )]
		[Description( "Controls the line properties applied on the point borders" )]
		public LineProperties PointBorder
		{
			get
			{
				return m_PointBorder;
			}
			set
			{
				m_PointBorder = value;
			}
		}
		#endregion

		/// <summary>
		/// Arguments go in y, x, z order. The Z value is stored even when UseZValues is off, which
		/// keeps the lists the same length.
		/// </summary>
		public void AddPoint( double y, double x, double z )
		{
			m_Values.Add( y );
			m_XValues.Add( x );
			m_ZValues.Add( z );
		}

		public void AddPoint( double y, double x, double z, string label )
		{
			m_Values.Add( y );
			m_XValues.Add( x );
			m_ZValues.Add( z );
			m_Labels.Add( label );
		}

		/// <summary>
		/// A null fill effect is skipped, so the per-point appearance list can end up shorter than
		/// the value list.
		/// </summary>
		public void AddPoint( double y, double x, double z, string label,
			FillEffect pointFE )
		{
			m_Values.Add( y );
			m_XValues.Add( x );
			m_ZValues.Add( z );
			m_Labels.Add( label );
			if( pointFE != null )
				m_Appearance.FillEffects.Add( pointFE );
		}

		public void AddPoint( double y, double x, double z, string label,
			FillEffect pointFE, LineProperties pointBorder )
		{
			m_Values.Add( y );
			m_XValues.Add( x );
			m_ZValues.Add( z );
			m_Labels.Add( label );
			if( pointFE != null )
				m_Appearance.FillEffects.Add( pointFE );
			if( pointBorder != null )
				m_Appearance.LineProperties.Add( pointBorder );
		}

		/// <summary>
		/// The Z series is added only if the masks allow it. Realignment happens only when the
		/// collection is misaligned and forceAlign is set; otherwise a misaligned collection is
		/// returned as is.
		/// </summary>
		public override DataSeriesCollection GetDataSeries( DataSeriesMask included,
			DataSeriesMask excluded, bool forceAlign )
		{
			DataSeriesCollection col = base.GetDataSeries( included, excluded,
				forceAlign );

			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.ZValues ) )
				col.Add( ZValues );

			if( !col.IsAligned() )
			{
				if( forceAlign )
					col.Align();
			}

			return col;
		}
	};

	/// <summary>
	/// Series that draws each value as an angular segment in pie, torus or smooth-edge pie style,
	/// with an optional per-value detachment and label lines in rim or spider layout.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class PieSeries : Series
	{
		// non serialized members
		[NonSerialized]
		internal double m_dMaxXDetachment;
		/// <summary>
		/// Half the chart width, recomputed in every BeforeRender.
		/// </summary>
		[NonSerialized]		
		internal float m_fRadius;
		/// <summary>
		/// Half the chart depth, recomputed in every BeforeRender.
		/// </summary>
		[NonSerialized]
		internal float m_fDepth;
		/// <summary>
		/// Points at one of the scene's shared segment primitives, chosen by PieStyle in
		/// BeforeRender.
		/// </summary>
		[NonSerialized]
		internal GLSegmentPrimitive m_Prim;

		// relevant members for serialization
		internal PieStyle m_PieStyle;
		/// <summary>
		/// Clamped to 0..50 by its property and only passed to the smooth-edge pie.
		/// </summary>
		internal int m_nPieEdgePercent;
		/// <summary>
		/// Both angles are in degrees and are clamped through ClampValueInt with bounds 0 and 360
		/// by their setters.
		/// </summary>
		internal int m_nBeginAngle;
		internal int m_nTotalAngle;
		internal PieLabelMode m_LabelMode;
		/// <summary>
		/// Parallel to the values; each AddPie overload appends one detachment.
		/// </summary>
		internal DataSeries m_Detachments;
		internal FillEffect m_PieFillEffect;
		internal LineProperties m_PieBorder;

		/// <summary>
		/// Defaults are a full 360-degree pie starting at 0, 25 percent smooth edge, rim labels and
		/// a red legend fill.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public PieSeries()
		{
			m_PieStyle = PieStyle.Pie;
			m_nPieEdgePercent = 25;
			m_nBeginAngle = 0;
			m_nTotalAngle = 360;
			m_LabelMode = PieLabelMode.Rim;
			m_Detachments = new DataSeries( DataSeriesType.Double,
				"Pie Detachments", DataSeriesMask.PieDetachments );
			m_PieFillEffect = new FillEffect();
			m_PieFillEffect.SetSolidColor( Color.Red );
			m_PieBorder = new LineProperties();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();
			if( m_CurDataPoint == null )
				m_CurDataPoint = new NPieDataPoint();
		}

		internal override string GetSeriesTypeStr()
		{
			return "Pie";
		}

		internal override SeriesType GetSeriesType()
		{
			return SeriesType.Pie;
		}

		/// <summary>
		/// Replaces &lt;detachment&gt; first, then lets base process the rest. A null format gives
		/// an empty string.
		/// </summary>
		internal override string GetFormattedString( int index, string sFormatString )
		{
			if( sFormatString == null )
				return string.Empty;

			string sResult = sFormatString;
			ReplaceFormatCommandSeries( "<detachment>", m_Detachments, index, ref sResult );

			sResult = base.GetFormattedString( index, sResult );

			return sResult;
		}

		internal override SeriesTolerance GetSeriesTolerance()
		{
			return SeriesTolerance.None;
		}

		/// <summary>
		/// Returns false, so the series is skipped, when there are no values or the sum of absolute
		/// values is 0; values 3 and -1 give a total of 4. The maximum spider detachment is found
		/// before the primitive is chosen and sized.
		/// </summary>
		internal override bool BeforeRender()
		{
			base.BeforeRender();
			if( m_Values.Count == 0 )
				return false;

			m_fRadius = ( float )( m_Chart.Width / 2.0 );
			m_fDepth = ( float )( m_Chart.Depth / 2.0 );
			DataSeriesSubset DSS = new DataSeriesSubset();
			DSS.AddRange( 0, m_Values.Count - 1 );
			m_dTotal = ( double )m_Values.Evaluate( "ABSSUM", DSS );
			if( m_dTotal == 0 )
				return false;

			CalculateMaxXDetachment();
			switch( m_PieStyle )
			{
				case PieStyle.Pie:
					m_Scene.Pie.m_fRadius = m_fRadius;
					m_Scene.Pie.m_fDepth = m_fDepth;
					m_Prim = m_Scene.Pie;
					break;
				case PieStyle.Torus:
					// Example: width 200 and depth 60 give radius 100 and depth 30, so the tube
					// radius is 15 and the centre radius is 85.
					m_Scene.TorusSegment.m_fRadius1 = GetTorusRadius1();
					m_Scene.TorusSegment.m_fRadius2 = GetTorusRadius2();
					m_Prim = m_Scene.TorusSegment;
					break;
				case PieStyle.SmoothEdgePie:
					m_Scene.SmoothEdgePie.m_fRadius = m_fRadius;
					m_Scene.SmoothEdgePie.m_fDepth = m_fDepth;
					m_Scene.SmoothEdgePie.EdgePercent = m_nPieEdgePercent;
					m_Prim = m_Scene.SmoothEdgePie;
					break;
				default:
					// Falling through leaves m_Prim as it was, yet the method still returns true.
					Debug.Assert( false, "New pie style?" );
					break;
			}
			return true;
		}
		internal override void RenderDataPoint()
		{
			// The data point stores angles in degrees, and SetAngles takes radians, so 90 becomes
			// about 1.571.
			m_Prim.Center = ( ( NPieDataPoint )m_CurDataPoint ).m_vecCenter;

			m_Prim.SetAngles( ( float )( ( ( NPieDataPoint )m_CurDataPoint ).m_fBeginAngle * Math.PI / 180.0 ),
				( float )( ( ( NPieDataPoint )m_CurDataPoint ).m_fEndAngle * Math.PI / 180.0 ) );

			// Only the plain pie goes through the common renderer. Torus and smooth-edge segments
			// are filled only in the polygon and alpha passes, with zero polygon offset, and get
			// no border lines.
			if( m_PieStyle == PieStyle.Pie )
			{
				Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Prim,
					m_CurDataPoint.m_FillEffect, m_CurDataPoint.m_LineProps );
			}
			else
			{
				switch( m_RenderMode )
				{
					case RenderMode.rmPolygons:
					case RenderMode.rmAlpha:
						// always zero due to sorting
						m_Scene.PolygonOffset( 0.0f, 0.0f );

						m_CurDataPoint.m_FillEffect.Activate( m_Scene );
						m_Prim.Render();
						break;
				}
			}
		}

		/// <summary>
		/// Label lines are drawn in the line pass and text in the text pass. Rim mode draws two
		/// segments that meet at the arrow end point: begin to end, then text point to end. Spider
		/// mode draws begin to end, spider point to end, then spider point to text point. Center
		/// mode draws no lines.
		/// </summary>
		internal override void RenderDataLabel( NDataPoint DataPoint )
		{
			NPieDataPoint data = ( NPieDataPoint )m_CurDataPoint;

			// The gating checks use the DataPoint argument, while the text and geometry come from
			// m_CurDataPoint.
			if( !m_DataLabels.CanDraw( DataPoint.m_nIndex ) )
				return;

			if( !DataPoint.CanRenderDataLabel() )
				return;
			
			string sFormatted = GetFormattedString( data.m_nIndex, m_DataLabels.m_sFormat );
			
			if( m_DataLabels.m_ArrowLine.CanRender()
				&& m_RenderMode == RenderMode.rmLines )
			{
				switch( m_LabelMode )
				{
					case PieLabelMode.Center:
						// no lines
						break;
					case PieLabelMode.Rim:
						m_DataLabels.m_ArrowLine.Activate( m_Scene );
						m_Scene.Line.v1 = data.GetArrowBeginPoint();
						m_Scene.Line.v2 = data.GetArrowEndPoint();
						m_Scene.Line.RenderBorder();

						m_Scene.Line.v1 = data.GetTextPoint();
						m_Scene.Line.RenderBorder();
						break;
					case PieLabelMode.Spider:
						m_DataLabels.m_ArrowLine.Activate( m_Scene );
						m_Scene.Line.v1 = data.GetArrowBeginPoint();
						m_Scene.Line.v2 = data.GetArrowEndPoint();
						m_Scene.Line.RenderBorder();

						m_Scene.Line.v1 = data.GetSpiderPoint();
						m_Scene.Line.RenderBorder();
						m_Scene.Line.v2 = data.GetTextPoint();
						m_Scene.Line.RenderBorder();
						break;
					default:
						Debug.Assert( false, "New pie label mode?" );
						break;
				}
			}

			if( m_RenderMode != RenderMode.rmText )
				return;

			GLVector vec = data.GetTextPoint();

			// calculate align
			HorizontalAlign ha = m_DataLabels.m_Text.HorizontalAlign;
			m_DataLabels.m_Text.HorizontalAlign = GetDataLabelHorizontalAlign( data );
			m_DataLabels.m_Text.Render( m_Scene, m_Chart.Camera, vec, sFormatted );
			m_DataLabels.m_Text.HorizontalAlign = ha;
		}

		internal override void PopulateLegendSeries()
		{
			LegendDataItem entry = new LegendDataItem( m_sName,
				GetLegendMarkShape(), m_PieBorder, m_PieFillEffect );

			m_Chart.m_Legend.Data.Items.AddEx( entry );
		}

		internal override LegendMarkShape GetLegendMarkShape()
		{
			return LegendMarkShape.Rectangle;
		}

		/// <summary>
		/// Any series tagged PieDetachments is assigned through the property, which rebinds back
		/// pointers. If several match, the last one wins.
		/// </summary>
		internal override void SetDataSeries( DataSeriesCollection col )
		{
			base.SetDataSeries( col );

			foreach( DataSeries ds in col )
			{
				if( ds.m_DataSeriesMask == DataSeriesMask.PieDetachments )
					Detachments = ds;
			}
		}

		#region Properties
		[Category( "Options" )]
		[Description( "Controls the shape of the pie segments." )]
		public PieStyle PieStyle
		{
			get
			{
				return m_PieStyle;
			}
			set
			{
				m_PieStyle = value;
			}
		}

		[Category( "Options" )]
		[Description( "Controls the edge percent for smooth edge pie." )]
		public int PieEdgePercent
		{			
			get
			{
				return m_nPieEdgePercent;
			}
			// Values out of range are pinned rather than rejected: 80 becomes 50 and -5 becomes 0.
			set
			{
				if( value < 0 )
					m_nPieEdgePercent = 0;
				else if( value > 50 )
					m_nPieEdgePercent = 50;
				else
					m_nPieEdgePercent = value;
			}
		}

		[Description( "Controls the begin angle of the pie segments." )]
		[Category( "Options" )]
		public int BeginAngle
		{
			get
			{
				return m_nBeginAngle;
			}
			set
			{
				// nVal is passed by reference to ClampValueInt with bounds 0 and 360, and the
				// result is stored.
				int nVal = value;
				Utilities.CommonFunctions.ClampValueInt( 0, 360, ref nVal );
				m_nBeginAngle = nVal;
			}
		}

		[Category( "Options" )]
		[Description( "Controls the total angle displayed as a pie." )]
		public int TotalAngle
		{
			get
			{
				return m_nTotalAngle;
			}
			set
			{
				int nVal = value;
				Utilities.CommonFunctions.ClampValueInt( 0, 360, ref nVal );
				m_nTotalAngle = nVal;
			}
		}

		[Description( "Controls the pie label mode." )]
		[Category( "Options" )]
		public PieLabelMode LabelMode
		{
			get
			{
				return m_LabelMode;
			}
			set
			{
				m_LabelMode = value;
			}
		}

		/// <summary>
		/// Each overload appends a value and a detachment together. Labels, fills and borders are
		/// appended only by the longer overloads, and null ones are skipped.
		/// </summary>
		public void AddPie( double value, double detachment )
		{
			m_Values.Add( value );
			m_Detachments.Add( detachment );
		}

		public void AddPie( double value, double detachment, string label )
		{
			m_Values.Add( value );
			m_Detachments.Add( detachment );
			m_Labels.Add( label );
		}

		public void AddPie( double value, double detachment, string label, FillEffect pieFE )
		{
			m_Values.Add( value );
			m_Detachments.Add( detachment );
			m_Labels.Add( label );
			if( pieFE != null )
			{
				// The fill effect is bound to the chart control before it is stored. The border in
				// the next overload is stored without this step.
				pieFE.UpdateBackpointers( m_ChartControl );
				m_Appearance.m_FillEffects.Add( pieFE );
			}
		}

		public void AddPie( double value, double detachment, string label, FillEffect pieFE, LineProperties pieBorder )
		{
			m_Values.Add( value );
			m_Detachments.Add( detachment );
			m_Labels.Add( label );
			if( pieFE != null )
			{
				pieFE.UpdateBackpointers( m_ChartControl );
				m_Appearance.m_FillEffects.Add( pieFE );
			}
			if( pieBorder != null )
				m_Appearance.m_LineProperties.Add( pieBorder );
		}

		[Category( "Data Series" )]
		[Description( "Provides access to the data Series holding the detachments of the pies.." )]
		public DataSeries Detachments
		{
			get
			{
				return m_Detachments;
			}
			set
			{
				// Replaces the series, then updates back pointers across the whole series so the
				// new data refers to it.
				DataSeries.ReplaceDataSeries( this, ref m_Detachments, value );

                ReflectorReplicator rep = new ReflectorReplicator();
                rep.UpdateBackpointers( this, this );
			}
		}

		[Category( "Ambient Apperance" )]
		[Description( "Controls the fill effect applied on the pies." )]
		public FillEffect PieFillEffect
		{
			get
			{
				return m_PieFillEffect;
			}
			set
			{
				m_PieFillEffect = value;
			}
		}

		[Category( "Ambient Apperance" )]
		[Description( "Controls the appearance of the pies borders." )]
		public LineProperties PieBorder
		{
			get
			{
				return m_PieBorder;
			}
			set
			{
				m_PieBorder = value;
			}
		}
		#endregion

		/// <summary>
		/// Adds the detachments when the masks allow, and aligns only if the result is misaligned
		/// and forceAlign is set.
		/// </summary>
		public override DataSeriesCollection GetDataSeries( DataSeriesMask included,
			DataSeriesMask excluded, bool forceAlign )
		{
			DataSeriesCollection col = base.GetDataSeries( included, excluded,
				forceAlign );

			if( IsDataSeriesIncluded( included, excluded,
				DataSeriesMask.PieDetachments ) )
				col.Add( Detachments );

			if( !col.IsAligned() )
			{
				if( forceAlign )
					col.Align();
			}

			return col;
		}

		// should be called by derived classes
		protected void RenderSegment(
			GLPrimitive prim )
		{
			// Draws a given primitive for the current data point according to the pass. Polygon
			// and alpha passes fill it, using the line's polygon offset for a plain pie and zero
			// offset for other styles. The line pass draws the border only when the line can
			// render. The text pass draws nothing.
			FillEffect fe = m_CurDataPoint.m_FillEffect;
			LineProperties lp = m_CurDataPoint.m_LineProps;

			Debug.Assert( lp != null );
			Debug.Assert( fe != null );

			switch( m_RenderMode )
			{
				case RenderMode.rmPolygons:
				case RenderMode.rmAlpha:

					fe.Activate( m_Scene );

					if( m_PieStyle == PieStyle.Pie )
						lp.ActivateOffset( m_Scene );
					else
						m_Scene.PolygonOffset( 0.0f, 0.0f );

					prim.Render();
					break;

				case RenderMode.rmLines:

					if( lp.CanRender() )
					{
						lp.Activate( m_Scene );
						prim.RenderBorder();
					}
					break;
				case RenderMode.rmText:
					break;
				default:
					Debug.Assert( false, "New render mode?" );
					break;
			}
		}

		/// <summary>
		/// Distance from the centre to the middle of the torus tube: the outer radius minus the
		/// tube radius.
		/// </summary>
		internal float GetTorusRadius1()
		{
			return m_fRadius - GetTorusRadius2();
		}

		/// <summary>
		/// The tube radius is half of the smaller of radius and depth, so the tube never exceeds
		/// the depth or reaches the centre.
		/// </summary>
		internal float GetTorusRadius2()
		{
			float fRadius2;

			if( m_fRadius < m_fDepth )
				fRadius2 = m_fRadius / 2.0f;
			else
				fRadius2 = m_fDepth / 2.0f;

			return fRadius2;
		}

		/// <summary>
		/// Center labels are centred. Otherwise a middle angle in (90, 270] right-aligns the text
		/// so it extends away from that half. For example, 180 or 270 gives Right, while 45 or 300
		/// gives Left.
		/// </summary>
		internal HorizontalAlign GetDataLabelHorizontalAlign( NPieDataPoint data )
		{
			if( m_LabelMode == PieLabelMode.Center )
				return HorizontalAlign.Center;

			HorizontalAlign ha;

			// calculate align
			if( data.m_fMiddleAngle > 90 && data.m_fMiddleAngle <= 270 )
				ha = HorizontalAlign.Right;
			else
				ha = HorizontalAlign.Left;

			return ha;
		}

		/// <summary>
		/// Only spider mode needs this value; other modes leave it 0. Every category is prepared
		/// and calculated to find the largest absolute X detachment, so m_CurDataPoint is left
		/// holding the last category.
		/// </summary>
		internal void CalculateMaxXDetachment()
		{
			m_dMaxXDetachment = 0;
			if( m_LabelMode != PieLabelMode.Spider )
				return;

			double dTemp;
			for( int i = 0; i < GetCategoriesCount(); i++ )
			{
				m_CurDataPoint.PrepareForCalculation( i );
				m_CurDataPoint.Calculate();
				dTemp = ( ( NPieDataPoint )m_CurDataPoint ).GetDetachmentAbsX();
				if( dTemp > m_dMaxXDetachment )
					m_dMaxXDetachment = dTemp;
			}
		}
	};

	/// <summary>
	/// Margins an axis range must gain at its minimum and maximum ends. The size fields are in
	/// ruler size units and the scale fields are in axis scale units.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	internal class NInflateInfo
	{
		public float m_fSizeMin;
		public float m_fSizeMax;
		public double m_dScaleMin;
		public double m_dScaleMax;

		public NInflateInfo()
		{
		}

		public void Reset()
		{
			m_fSizeMin = 0;
			m_fSizeMax = 0;
			m_dScaleMin = 0;
			m_dScaleMax = 0;
		}

		/// <summary>
		/// True when any of the four margins is non-zero.
		/// </summary>
		public bool HasInflate()
		{
			return ( m_fSizeMin != 0 ) ||
				( m_fSizeMax != 0 ) ||
				( m_dScaleMin != 0 ) ||
				( m_dScaleMax != 0 );
		}

		/// <summary>
		/// Only grows, and sets both ends to the same value. With a current maximum of 0.3,
		/// applying 0.2 changes nothing and applying 0.5 sets both ends to 0.5.
		/// </summary>
		private void ApplyEqualScaleInflate( double dScaleInflate )
		{
			if( dScaleInflate > m_dScaleMax )
			{
				m_dScaleMax = dScaleInflate;
				m_dScaleMin = dScaleInflate;
			}
		}

		/// <summary>
		/// Same grow-only rule as above, for size margins.
		/// </summary>
		private void ApplyEqualSizeInflate( float fSizeInflate )
		{
			if( fSizeInflate > m_fSizeMax )
			{
				m_fSizeMax = fSizeInflate;
				m_fSizeMin = fSizeInflate;
			}
		}

		/// <summary>
		/// Dividing the percent by 200 gives half the width as a fraction. With cell size 10 and 50
		/// percent, the margin is 2.5 scale units. On a dimension scale the margin is used only
		/// when points sit on ticks and the maximum exceeds 1; 50 percent then gives 0.25.
		/// </summary>
		public void InflateWithPercentWidth( Axis axis, Series series,
			int nWidthPercent )
		{
			// only horizontal axes get inflated
			if( !( axis is NHorizontalAxis ) )
				return;

			if( axis.ScaleMode != AxisScaleMode.Dimension )
			{
				float fCellSize = axis.GetCellSize();
				ApplyEqualScaleInflate( fCellSize * nWidthPercent / 200.0f );
			}
			else
			{
				// scale mode is dimension				
				AxisScaleDimension asc = (AxisScaleDimension)axis.Scale;
				if( !asc.m_bDisplayDataPointsBetweenTicks && asc.m_dMax > 1 )
				{
					ApplyEqualScaleInflate( nWidthPercent / 200.0f );
				}
			}
		}

		/// <summary>
		/// As for width, but on a dimension scale only the first series and the series at index
		/// m_dMax - 1 add the margin, since only they sit at the ends of the depth range.
		/// </summary>
		public void InflateWithPercentDepth( Axis axis, Series series,
			int nDepthPercent )
		{
			// only depth axes get inflated
			if( !( axis is NDepthAxis ) )
				return;

			if( axis.ScaleMode != AxisScaleMode.Dimension )
			{
				float fCellSize = axis.GetCellSize();
				ApplyEqualScaleInflate( fCellSize * nDepthPercent / 200.0f );
			}
			else
			{
				// scale mode is dimension
				int nSerIndex = series.GetSeriesIndex();				
				AxisScaleDimension asc = (AxisScaleDimension)axis.Scale;
				if( !asc.m_bDisplayDataPointsBetweenTicks
					&& ( nSerIndex == 0 ||
					nSerIndex == asc.m_dMax - 1 ) )
				{
					ApplyEqualScaleInflate( nDepthPercent / 200.0f );
				}
			}
		}

		/// <summary>
		/// A mark of size S overhangs its position by S/2. When points sit between ticks, only the
		/// part wider than a cell overhangs, so size 14 with cell 10 adds 2, and size 8 adds
		/// nothing.
		/// </summary>
		public void InflateWithSizeWidth( Axis axis, float fSize )
		{
			// only horizontal axes get inflated
			if( !( axis is NHorizontalAxis ) )
				return;

			if( axis.ScaleMode != AxisScaleMode.Dimension )
			{
				ApplyEqualSizeInflate( fSize / 2.0f );
			}
			else
			{
				AxisScaleDimension asc = (AxisScaleDimension)axis.Scale;
				if( asc.m_bDisplayDataPointsBetweenTicks )
				{
					// calculate cell size
					float fCellSize = axis.GetCellSize();
					if( fSize > fCellSize )
					{
						ApplyEqualSizeInflate( ( fSize - fCellSize ) / 2.0f );
					}
				}
				else
				{
					ApplyEqualSizeInflate( fSize / 2.0f );
				}
			}
		}
		/// <summary>
		/// Same rules as the width case, applied to vertical axes.
		/// </summary>
		public void InflateWithSizeHeight( Axis axis, float fSize )
		{
			// only vertical axes get inflated
			if( !( axis is VerticalAxis ) )
				return;

			if( axis.ScaleMode != AxisScaleMode.Dimension )
			{
				ApplyEqualSizeInflate( fSize / 2.0f );
			}
			else
			{
				AxisScaleDimension asc = (AxisScaleDimension)axis.Scale;
				if( asc.m_bDisplayDataPointsBetweenTicks )
				{
					// calculate cell size
					float fCellSize = axis.GetCellSize();
					if( fSize > fCellSize )
					{
						ApplyEqualSizeInflate( ( fSize - fCellSize ) / 2.0f );
					}
				}
				else
				{
					ApplyEqualSizeInflate( fSize / 2.0f );
				}
			}
		}
		/// <summary>
		/// Same rules as the width case, applied to depth axes.
		/// </summary>
		public void InflateWithSizeDepth( Axis axis, float fSize )
		{
			// only depth axes get inflated
			if( !( axis is NDepthAxis ) )
				return;

			if( axis.ScaleMode != AxisScaleMode.Dimension )
			{
				ApplyEqualSizeInflate( fSize / 2.0f );
			}
			else
			{
				AxisScaleDimension asc = (AxisScaleDimension)axis.Scale;
				if( asc.m_bDisplayDataPointsBetweenTicks )
				{
					// calculate cell size
					float fCellSize = axis.GetCellSize();
					if( fSize > fCellSize )
					{
						ApplyEqualSizeInflate( ( fSize - fCellSize ) / 2.0f );
					}
				}
				else
				{
					ApplyEqualSizeInflate( fSize / 2.0f );
				}
			}
		}

		#region Functions required in NInflateInfo
		/// <summary>
		/// Merges margins by keeping the larger value of each field.
		/// </summary>
		public void AccumulateMinMax( NInflateInfo src )
		{
			if( m_fSizeMin < src.m_fSizeMin )
				m_fSizeMin = src.m_fSizeMin;
			if( m_fSizeMax < src.m_fSizeMax )
				m_fSizeMax = src.m_fSizeMax;
			if( m_dScaleMin < src.m_dScaleMin )
				m_dScaleMin = src.m_dScaleMin;
			if( m_dScaleMax < src.m_dScaleMax )
				m_dScaleMax = src.m_dScaleMax;
		}

		/// <summary>
		/// Converts the size margins into scale units from the ruler space left after subtracting
		/// them. Example: ruler 200, margins 2 and 2, scale total 98 give 196 left and a unit of 2,
		/// so each end gets 1. A zero total, or margins that fill the ruler, give 0 for both.
		/// </summary>
		public void GetSizeMinMaxInflate( Axis axis,
			ref double dScaleMinInf, ref double dScaleMaxInf )
		{
			dScaleMinInf = 0;
			dScaleMaxInf = 0;
			if( axis.Scale.GetTotal() == 0 )
				return;

			double dUnit;
			float fRulerSize = axis.Ruler.GetSize();

			// it would make no sense to have squeeze an axis to 0 or
			// negative size. Return in this case.
			if( fRulerSize <= m_fSizeMin + m_fSizeMax )
				return;

			float fRestSize = fRulerSize - ( m_fSizeMin + m_fSizeMax );
			dUnit = fRestSize / axis.Scale.GetTotal();
			dScaleMinInf = ( float )( m_fSizeMin / dUnit );
			dScaleMaxInf = ( float )( m_fSizeMax / dUnit );
		}
		#endregion
	}
}
