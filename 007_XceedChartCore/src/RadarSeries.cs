/*
 * Draws a radar series on the single radar axis. It marks each data point and joins each pair of
 * consecutive points with a line. In filled-area style it also fills the triangle between the axis
 * center and that pair of points. The Series render loop keeps a current and a previous data point
 * and calls RenderCurPrevSegment for each pair. It calls RenderFirstLastSegment once the walk
 * wraps back to the first category, and both draw the same line and polygon, so the outline closes
 * on itself. The render mode decides which part runs. Each radar series gets a z offset based on
 * its position among the radar series.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	[Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class RadarSeries : Series
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public RadarSeries()
		{
			m_RadarBorder = new LineProperties();
			
			m_RadarFillEffect = new FillEffect();
			m_RadarFillEffect.SetSolidColor( System.Drawing.Color.Red );

			m_Style = RadarStyle.Line;

			// The base constructor put PrimaryX and PrimaryY in these lists. Clearing them binds
			// the series to the radar axis alone, matching IsDisplayedOnAxis and PrepareForRender.
			m_arrHorizontalAxes.Clear();
			m_arrVerticalAxes.Clear();

			m_arrVerticalAxes.Add( (int) StandardAxis.Radar );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			// Each object is created only when missing, so repeated calls keep existing instances.
			// The Series render loop swaps the current and previous points and needs both to be
			// non-null.
			if( m_CurDataPoint == null )
			{
				m_CurDataPoint = new NRadarDataPoint();
			}
			if( m_PrevDataPoint == null )
			{
				m_PrevDataPoint = new NRadarDataPoint();
			}
			if( m_Segment == null )
			{
				m_Segment = new NSegment();
			}
		}

		#region Overriden Functions
		internal override string GetSeriesTypeStr()
		{
			return "Radar";
		}

		internal override SeriesType GetSeriesType()
		{
			return SeriesType.Radar;
		}

		internal override SeriesTolerance GetSeriesTolerance()
		{
			return SeriesTolerance.SelfAlike;
		}
		
		internal override void PrepareForRender()
		{
			m_VerticalAxis = (VerticalAxis)m_Chart.Axis( StandardAxis.Radar );
			m_HorizontalAxis = null;
			m_DepthAxis = null;
		}

		internal override void RenderCurPrevSegment()
		{
			RenderRadarLineSegment();
			RenderRadarPolygonSegment();
		}
		internal override void RenderFirstLastSegment()
		{
			RenderRadarLineSegment();
			RenderRadarPolygonSegment();
		}

		internal override void PopulateLegendSeries()
		{
			LegendDataItem item = new LegendDataItem( GetLegendMarkShape() );

			item.Text = m_sName;

			// With visible markers, the legend item gets both the radar line and the marker.
			// Without them, Line style shows only the line, and FilledArea shows a filled mark
			// bordered by the radar border.
			if( m_Markers.m_bVisible )
			{
				item.m_LineProps = m_RadarBorder;
				item.m_MarkLineProps = m_Markers.Border;
				item.m_MarkFillEffect = m_Markers.FillEffect;
			}
			else
			{
				switch( m_Style )
				{
					case( RadarStyle.Line ):
						item.m_LineProps = m_RadarBorder;
						break;

					case( RadarStyle.FilledArea ):
						item.m_MarkLineProps = m_RadarBorder;
						item.m_MarkFillEffect = m_RadarFillEffect;
						break;

					default:
						System.Diagnostics.Debug.Assert( false, "new style?" );
						break;
				}
			}

			m_Chart.m_Legend.Data.Items.AddEx( item );
		}

		internal override LegendMarkShape GetLegendMarkShape()
		{
			if( m_Markers.m_bVisible )
				return GetShapeFromPointStyle( m_Markers.m_Style );

			if( m_Style == RadarStyle.FilledArea )
				return LegendMarkShape.Rectangle;

			return LegendMarkShape.None;
		}
		internal override bool HasLegendLine()
		{
			return( m_Style == RadarStyle.Line );
		}
		internal override void GetLegendLineInfo( out LineProperties lp )
		{
			// This uses the line properties of the current data point.
			// PopulateLegendWithRegularDataPoint fills those in through DetermineAppearance when
			// it computes appearance.
			if( ( m_Style == RadarStyle.Line ) || m_Markers.Visible )
			{
				lp = m_CurDataPoint.m_LineProps;
			}
			else
			{
				base.GetLegendLineInfo( out lp );
			}
		}

		internal override bool SupportsMarkers()
		{
			return true;
		}

		internal override void GetInflateMinMax( Axis axis, NInflateInfo info )
		{
			info.Reset();
			// Margins come only from visible markers: their width and height, plus their depth
			// when marker depth is not automatic.
			if( !m_bInflateMargins ) return;// quit for no margins

			// points span
			if( m_Markers.Visible )
			{
				info.InflateWithSizeWidth( axis, m_Markers.m_fWidth );
				info.InflateWithSizeHeight( axis, m_Markers.m_fHeight );
				if( !m_Markers.AutoDepth )
				{
					info.InflateWithSizeDepth( axis, m_Markers.m_fDepth );
				}
			}
		}
		internal override void GetEqualMinMaxInflate( ref double rMin, ref double rMax )
		{
			// A zero-width range is widened by one on each side, so 5..5 becomes 4..6.
			rMin = rMin - 1;
			rMax = rMax + 1;
		}
		#endregion

		#region Axes
		public override void DisplayOnAxis( int axisId, bool display )
		{
			// This always throws, because a radar series cannot be moved off the radar axis.
			throw new System.Exception( "The radar series are always displayed on the one and only radar axis" );
		}
		public override bool IsDisplayedOnAxis(int axisId)
		{
			if( axisId == (int)StandardAxis.Radar )
				return true;

			return false;
		}
		#endregion

		#region Ambient Apperance
		[Description("The FillEffect controlling the filling of the radar area.")]
        [Category("Ambient Apperance")]
		public FillEffect RadarFillEffect
		{
			get
			{
				return m_RadarFillEffect;
			}
			set
			{
				m_RadarFillEffect = value;
			}
		}

        [Description("Provides access to the LineProperties controlling the the radar border.")]
        [Category("Ambient Apperance")]
		public LineProperties RadarBorder
		{
			get
			{
				return m_RadarBorder;
			}
			set
			{
				m_RadarBorder = value;
			}
		}
		#endregion

		#region Options
		[Description("Controls the radar style.")]
		[Category("Options")]
		public RadarStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				m_Style = value;
			}
		}
		#endregion

		//Ambient Apperance
		internal LineProperties m_RadarBorder;
		internal FillEffect m_RadarFillEffect;
		//Options
		internal RadarStyle m_Style;

		protected void RenderRadarPolygonSegment()
		{
			if( m_RenderMode == RenderMode.rmLines )
				return;

			if( m_Style != RadarStyle.FilledArea )
				return;

			// The triangle's base runs from the previous point's center to the current point's
			// center. Its tip sits at the radar center (x 0, y 0), raised by the center elevation
			// plus this series' z offset. One triangle per segment fills the wedge between two
			// consecutive spokes.
			m_PrevDataPoint.GetCenter( ref m_Scene.Triangle.v3 );
			m_CurDataPoint.GetCenter( ref m_Scene.Triangle.v2 );
			RadarAxis axis = (RadarAxis)m_Chart.Axis( StandardAxis.Radar );
			m_Scene.Triangle.v1.SetXYZ( 0, 0, axis.m_fCenterElevation + GetRadarSeriesZOffset() );

			CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, m_Scene.Triangle, m_Segment.m_FillEffect, m_Segment.m_LineProps );
		}

		protected void RenderRadarLineSegment()
		{
			if( m_RenderMode == RenderMode.rmPolygons )
				return;

			if( !m_Segment.m_LineProps.CanRender() )
				return;
			
			// draw the point and the line with the point's color
			Color oLineColor = m_CurDataPoint.m_LineProps.Color;

			// the point
			m_CurDataPoint.GetCenter( ref m_Scene.Point.v );
			m_Scene.Point.PointSize = m_CurDataPoint.m_LineProps.Width;
			m_Scene.SetColorNF( ref oLineColor );
			m_Scene.Point.RenderBorder();

			// the line
			m_PrevDataPoint.GetCenter( ref m_Scene.Line.v1 );
			m_CurDataPoint.GetCenter( ref m_Scene.Line.v2 );
			m_Segment.m_LineProps.Activate( m_Scene );
			m_Scene.Line.RenderBorder();
		}

		/// <summary>
		/// Counts the radar series that come before this one in collection order, so the third
		/// radar series returns 2. It returns -1 if this series is not found.
		/// </summary>
		internal int GetRadarSeriesIndex()
		{
			int nIndex = 0;

			int nPos = m_SeriesCollection.GetFirstFromType( SeriesType.Radar );
			while( nPos != -1 )
			{
				RadarSeries oSeries = (RadarSeries)m_SeriesCollection[nPos];

				if( oSeries == this )
					return nIndex;

				nPos = m_SeriesCollection.GetNextFromType( SeriesType.Radar, nPos );
				nIndex++;
			}

			System.Diagnostics.Debug.Assert( false, "check this out" );

			return -1;
		}

		internal float GetRadarSeriesZOffset()
		{
			// The offset is half the marker depth when markers are visible with manual depth, plus
			// s_fStippleFixPL times (index + 1). For example, depth 10 and index 2 give 5 + 3 ×
			// s_fStippleFixPL.
			float offset = 0;

			if( this.Markers.Visible )
			{
				if( !( this.Markers.m_bAutoDepth ) )
				{
					offset = this.Markers.Depth/2;
				}
			}

			offset += CommonFunctions.s_fStippleFixPL;
			offset += ( GetRadarSeriesIndex() * CommonFunctions.s_fStippleFixPL );

			return offset;
		}
	}
}
