using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A series drawn as a filled band under its values, from the origin or from the areas
	/// stacked below it. Each segment between two data points is a slab of the series' depth.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class AreaSeries : XYScatterSeries
	{
		#region Constructor

		[EditorBrowsable( EditorBrowsableState.Never )]
		public AreaSeries()
		{
			m_MultiAreaMode = MultiAreaMode.None;
			// An unstacked area spans from the origin, so by default the Y range takes in 0. For
			// example, values 3 to 8 give a Y range of 0 to 8.
			m_bUseOrigin = true;
			m_dOrigin = 0;
			// Half the series depth.
			m_nDepthPercent = 50;
			m_bDropLines = false;

			m_AreaBorder = new LineProperties();
			m_AreaFillEffect = new FillEffect();
			m_AreaFillEffect.SetSolidColor( Color.Red );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			// m_AreaGroup is not serialized, so it is null after deserialization and is rebuilt
			// here. The null checks keep objects that already exist when this runs again.
			if( m_AreaGroup == null )
				m_AreaGroup = new NAreaGroup();

			if( m_CurDataPoint == null )
				m_CurDataPoint = new NAreaDataPoint();

			if( m_PrevDataPoint == null )
				m_PrevDataPoint = new NAreaDataPoint();

			if( m_Segment == null )
				m_Segment = new NSegment();
		}

		#endregion

		#region Properties

		[Category( "Options" )]
		[Description( "Controls how the area is combined with the area series before it." )]
		public MultiAreaMode MultiAreaMode
		{
			get { return m_MultiAreaMode; }
			set
			{
				// Stacked modes stack on an earlier area, so one must precede this series.
				if( value != MultiAreaMode.None && m_SeriesCollection != null &&
					m_SeriesCollection.GetPrevFromType( SeriesType.Area, m_SeriesCollection.GetIndexFromSeries( this ) ) == -1 )
				{
					// The check runs only when the series is in a collection. Outside one, any
					// mode is accepted. On failure the old mode is kept.
					throw new Exception( "Preceding series of type AreaSeries was not found in the series collection" );
				}

				m_MultiAreaMode = value;
			}
		}

		[Category( "Options" )]
		[Description( "Controls the depth of the area in percents of the series depth." )]
		public int DepthPercent
		{
			get { return m_nDepthPercent; }
			set { m_nDepthPercent = value; }
		}

		[Category( "Options" )]
		[Description( "Specifies whether a vertical line is drawn at every data point." )]
		public bool DropLines
		{
			get { return m_bDropLines; }
			set { m_bDropLines = value; }
		}

		[Category( "Options" )]
		[Description( "Specifies whether the area starts at the origin value." )]
		public bool UseOrigin
		{
			get { return m_bUseOrigin; }
			set { m_bUseOrigin = value; }
		}

		[Category( "Options" )]
		[Description( "Controls the origin value of the area." )]
		public double Origin
		{
			get { return m_dOrigin; }
			set { m_dOrigin = value; }
		}

		[Category( "Series Appearance" )]
		[Description( "Controls the fill effect of the area." )]
		public FillEffect AreaFillEffect
		{
			get { return m_AreaFillEffect; }
			set { m_AreaFillEffect = value; }
		}

		[Category( "Series Appearance" )]
		[Description( "Controls the border of the area." )]
		public LineProperties AreaBorder
		{
			get { return m_AreaBorder; }
			set { m_AreaBorder = value; }
		}

		#endregion

		#region Overrides

		internal override string GetSeriesTypeStr()
		{
			return "Area";
		}

		internal override SeriesType GetSeriesType()
		{
			return SeriesType.Area;
		}

		/// <summary>
		/// The Y range is that of the area's stack group; an unstacked area also covers its origin.
		/// </summary>
		internal override object GetMinValue( DimensionType DimType, int nAxisId )
		{
			if( DimType == DimensionType.YDimension )
			{
				object oMin = m_AreaGroup.m_StackGroup.GetMinValue();

				// An empty group gives DBNull and the origin is not added. The test reads the
				// stack group's mode, not m_MultiAreaMode.
				if( oMin != DBNull.Value && m_bUseOrigin && m_AreaGroup.m_StackGroup.m_StackMode == StackMode.None &&
					m_dOrigin < Xceed.Chart.Utilities.CommonFunctions.ToDouble( oMin ) )
				{
					oMin = m_dOrigin;
				}

				return oMin;
			}

			return base.GetMinValue( DimType, nAxisId );
		}

		internal override object GetMaxValue( DimensionType DimType, int nAxisId )
		{
			if( DimType == DimensionType.YDimension )
			{
				object oMax = m_AreaGroup.m_StackGroup.GetMaxValue();

				// For example, origin 10 with values 3 to 8 gives a maximum of 10.
				if( oMax != DBNull.Value && m_bUseOrigin && m_AreaGroup.m_StackGroup.m_StackMode == StackMode.None &&
					m_dOrigin > Xceed.Chart.Utilities.CommonFunctions.ToDouble( oMax ) )
				{
					oMax = m_dOrigin;
				}

				return oMax;
			}

			return base.GetMaxValue( DimType, nAxisId );
		}

		internal override void GetInflateMinMax( Axis axis, NInflateInfo info )
		{
			// Reset comes first, so a series with margins off reports no inflation.
			info.Reset();

			if( !m_bInflateMargins )
				return;

			if( m_Markers.Visible )
			{
				info.InflateWithSizeWidth( axis, m_Markers.m_fWidth );
				info.InflateWithSizeHeight( axis, m_Markers.m_fHeight );
			}

			// Depth is inflated whether or not the markers are shown.
			info.InflateWithPercentDepth( axis, this, m_nDepthPercent );
		}

		/// <summary>
		/// A stacked area only grows upward from zero, so a flat range widens upward only.
		/// </summary>
		internal override void GetEqualMinMaxInflate( ref double rMin, ref double rMax )
		{
			// For example, with all values 5, an unstacked area gets 4 to 6 and a stacked one gets
			// 5 to 6.
			if( m_MultiAreaMode == MultiAreaMode.None )
				rMin -= 1;

			rMax += 1;
		}

		/// <summary>
		/// A stacked area shares the depth slot of the area it stacks on.
		/// </summary>
		internal override int GetSeriesIndex()
		{
			if( m_MultiAreaMode == MultiAreaMode.None || m_SeriesCollection == null )
				return base.GetSeriesIndex();

			// The walk goes back to the nearest unstacked area and skips other series types. With
			// none found, the series keeps its own index.
			for( int i = m_SeriesCollection.GetIndexFromSeries( this ) - 1; i >= 0; i-- )
			{
				AreaSeries area = m_SeriesCollection[ i ] as AreaSeries;
				if( area != null && area.m_MultiAreaMode == MultiAreaMode.None )
					return area.GetSeriesIndex();
			}

			return base.GetSeriesIndex();
		}

		internal override int GetSeriesSpan()
		{
			// Only the base area of a stack takes a depth slot, and only while its group is
			// visible. Stacked areas add nothing because they share it.
			if( m_MultiAreaMode == MultiAreaMode.None )
				return m_AreaGroup.IsGroupVisible() ? 1 : 0;

			return 0;
		}

		internal override void PrepareForRender()
		{
			base.PrepareForRender();

			// The group is rebuilt on every render after the base preparation. This also refreshes
			// m_nAreaIndexInGroup.
			m_AreaGroup.Rebuild( this, m_SeriesCollection, ref m_nAreaIndexInGroup );
		}

		/// <summary>
		/// Drop lines run from the base of the area to its top at every data point.
		/// </summary>
		internal override void RenderDataPoint()
		{
			// Drop lines are drawn only in the line pass.
			if( !m_bDropLines || m_RenderMode != RenderMode.rmLines || !m_CurDataPoint.m_LineProps.CanRender() )
				return;

			float fX = m_CurDataPoint.GetXCenter();
			// Both ends lie at ZBegin, on the front face of the area.
			m_Scene.Line.v1.SetXYZ( fX, m_CurDataPoint.m_fYBegin, m_CurDataPoint.m_fZBegin );
			m_Scene.Line.v2.SetXYZ( fX, m_CurDataPoint.m_fYEnd, m_CurDataPoint.m_fZBegin );

			m_CurDataPoint.m_LineProps.Activate( m_Scene );
			m_Scene.Line.RenderBorder();
		}

		/// <summary>
		/// The slab between the previous and the current point: front, back, top and bottom faces,
		/// and the end faces at the first and last data points.
		/// </summary>
		internal override void RenderCurPrevSegment()
		{
			NDataPoint prev = m_PrevDataPoint;
			NDataPoint cur = m_CurDataPoint;
			float fPrevX = prev.GetXCenter();
			float fCurX = cur.GetXCenter();
			// Z comes from the current point alone, so both ends of the segment use the same
			// depth.
			float fZ1 = cur.m_fZBegin;
			float fZ2 = cur.m_fZEnd;

			// The four quads are the front at fZ1, the back at fZ2, then the top and the bottom.
			RenderQuad( fPrevX, prev.m_fYBegin, fZ1, fPrevX, prev.m_fYEnd, fZ1, fCurX, cur.m_fYEnd, fZ1, fCurX, cur.m_fYBegin, fZ1 );
			RenderQuad( fPrevX, prev.m_fYBegin, fZ2, fPrevX, prev.m_fYEnd, fZ2, fCurX, cur.m_fYEnd, fZ2, fCurX, cur.m_fYBegin, fZ2 );
			RenderQuad( fPrevX, prev.m_fYEnd, fZ1, fPrevX, prev.m_fYEnd, fZ2, fCurX, cur.m_fYEnd, fZ2, fCurX, cur.m_fYEnd, fZ1 );
			RenderQuad( fPrevX, prev.m_fYBegin, fZ1, fPrevX, prev.m_fYBegin, fZ2, fCurX, cur.m_fYBegin, fZ2, fCurX, cur.m_fYBegin, fZ1 );

			// End caps are drawn only at the first index and the last category index, so inner
			// joints stay open.
			if( prev.m_nIndex == 0 )
				RenderQuad( fPrevX, prev.m_fYBegin, fZ1, fPrevX, prev.m_fYEnd, fZ1, fPrevX, prev.m_fYEnd, fZ2, fPrevX, prev.m_fYBegin, fZ2 );

			if( cur.m_nIndex == GetCategoriesCount() - 1 )
				RenderQuad( fCurX, cur.m_fYBegin, fZ1, fCurX, cur.m_fYEnd, fZ1, fCurX, cur.m_fYEnd, fZ2, fCurX, cur.m_fYBegin, fZ2 );
		}

		internal override void PopulateLegendSeries()
		{
			// The legend uses the series-wide border and fill, never the per-point ones.
			LegendDataItem item = new LegendDataItem( m_sName, GetLegendMarkShape(), m_AreaBorder, m_AreaFillEffect );
			m_Chart.m_Legend.Data.Items.AddEx( item );
		}

		internal override bool SupportsMarkers()
		{
			return true;
		}

		#endregion

		#region Implementation

		void RenderQuad( float x1, float y1, float z1, float x2, float y2, float z2, float x3, float y3, float z3, float x4, float y4, float z4 )
		{
			// Every face reuses the scene's one quad and takes its fill and lines from m_Segment,
			// not from the data points.
			GLQuad quad = m_Scene.Quad2S;

			quad.v1.SetXYZ( x1, y1, z1 );
			quad.v2.SetXYZ( x2, y2, z2 );
			quad.v3.SetXYZ( x3, y3, z3 );
			quad.v4.SetXYZ( x4, y4, z4 );

			Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( m_Scene, m_RenderMode, quad, m_Segment.m_FillEffect, m_Segment.m_LineProps );
		}

		#endregion

		#region Fields

		internal MultiAreaMode m_MultiAreaMode;
		internal FillEffect m_AreaFillEffect;
		internal LineProperties m_AreaBorder;
		internal bool m_bUseOrigin;
		internal double m_dOrigin;
		internal int m_nDepthPercent;
		internal bool m_bDropLines;

		[NonSerialized]
		[ChildField]
		internal NAreaGroup m_AreaGroup;
		[NonSerialized]
		internal int m_nAreaIndexInGroup;

		#endregion
	}
}
