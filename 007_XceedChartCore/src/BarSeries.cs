/*
 * Builds and draws a 3D bar series, one solid per data point, and shares axis range and label text
 * with the other bars grouped with it. PrepareForRender rebuilds the shared NBarGroup, which
 * writes this series' cluster and its index inside that cluster. StackGroup then reads that
 * cluster, so the Y range and label code that use it rely on the rebuild having run. BeforeRender
 * picks one scene primitive for the bar style for the pass. RenderDataPoint then shapes either
 * that primitive or a clipped tapered one to the current point and hands it to the shared renderer
 * with the point's fill and border.
 */
using System;
using System.Drawing;
using System.Collections; // ArrayList
using System.ComponentModel;
using System.Runtime.InteropServices;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Represents a series of bars in a 3D chart.
	/// </summary>
	[ ClassInterface(ClassInterfaceType.AutoDual) ]
	[ Serializable ]
	public class BarSeries : Series 
	{
		internal int		m_nWidthPercent;

		internal int		m_nDepthPercent;
		internal int		m_nGapPercent;
		internal MultiBarMode	m_MultiBarMode;
		internal BarStyle		m_BarStyle;
		internal bool		m_bUseOrigin;
		internal double	m_dOrigin;
		/// <summary>
		/// Edge size for edge-style bars. The property setter keeps it within 0..50, and the
		/// default of 15 already lies inside that range.
		/// </summary>
		internal int		m_nBarEdgePercent;
		internal bool		m_bHasTopEdge;
		internal bool		m_bHasBottomEdge;

		internal FillEffect		m_BarFillEffect;
		internal LineProperties	m_BarBorder;

		/// <summary>
		/// Not serialized, so CreateNonSerializedObjects recreates it. Its Rebuild on each
		/// PrepareForRender decides which bars share a cluster.
		/// </summary>
		[ NonSerialized ]
		[ ChildField ]
		internal NBarGroup	m_BarGroup;
		/// <summary>
		/// Index into m_BarGroup.m_arrClusters, written by Rebuild. StackGroup and the cumulative
		/// sum in GetFormattedString both read it.
		/// </summary>
		[ NonSerialized ]
		internal int			m_nBarCluster;
		[ NonSerialized ]
		internal int			m_nBarIndexInCluster;
		
		/// <summary>
		/// Chosen once per pass in BeforeRender. m_primUsed then holds whichever primitive the
		/// current point was drawn with.
		/// </summary>
		[ NonSerialized ]
		internal GLAxisParallelPrimitive m_primOriginal;
		[ NonSerialized ]
		internal GLAxisParallelPrimitive m_primUsed;

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public BarSeries()
		{
			m_nWidthPercent			= 70;

			m_nDepthPercent		= 50;
			m_nGapPercent			= 0;
			m_MultiBarMode			= MultiBarMode.Series;
			m_BarStyle				= BarStyle.Bar;
			m_bUseOrigin			= true;
			m_dOrigin				= 0;
			m_bHasTopEdge			= true;
			m_bHasBottomEdge		= false;
			m_nBarEdgePercent		= 15;

			m_BarBorder			= new LineProperties();
			m_BarFillEffect		= new FillEffect();
			m_BarFillEffect.SetSolidColor(System.Drawing.Color.Red);
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			// Creates these objects only when they are missing, so calling this again keeps the
			// existing data point and group.
			if ( m_CurDataPoint == null )
				m_CurDataPoint = new NBarDataPoint();

			if ( m_BarGroup == null )
				m_BarGroup = new NBarGroup();
		}

		internal override string GetSeriesTypeStr()
		{
			return "Bar";
		}
		internal override SeriesType GetSeriesType()
		{
			return SeriesType.Bar;
		}

		internal override string GetFormattedString( int index, string sFormatString )
		{
			if ( sFormatString == null )
				return String.Empty;

			string sResult = sFormatString;

			// The total, percent and cumulative commands are replaced only when the stack group
			// holds more than one series. With a single series they are left for the base
			// formatter.
			if ( StackGroup.m_arrSeries.Count > 1 )
			{
				double dNormTotal = 0;
				double dMyTotal = 0;
				double dValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( index ) );
				StackGroup.GetPosNegSumForCategory( index, ref dNormTotal, ref dMyTotal );
				// Picks the sum of the same sign as the value. For example, with a value of 30 and
				// a same-sign total of 60, the percent is 0.5. A total of 0 gives a floating-point
				// infinity or NaN rather than an exception.
				double dTotal = (dValue>=0) ? dNormTotal : dMyTotal;

				double dPercent = dValue / dTotal;

				// Reuses the two sum variables for the sums over bars up to this one's index in
				// the cluster. If the same-sign sum is 10 and the value is 30, the cumulative
				// value is 40.
				StackGroup.GetPosNegSumForCategoryUptoIndex( index, m_nBarIndexInCluster, ref dNormTotal, ref dMyTotal );
				double dCumul = (dValue>=0) ? dNormTotal : dMyTotal;
                                dCumul += dValue;

				ReplaceFormatCommandValue( "<total>", dTotal, m_TotalValueFormat, ref sResult );
				ReplaceFormatCommandValue( "<percent>", dPercent, m_PercentValueFormat, ref sResult );
				ReplaceFormatCommandValue( "<cumulative>", dCumul, m_CumulativeValueFormat, ref sResult );
			}

			// The base formatter handles whatever commands remain after the stack replacements
			// above.
			sResult = base.GetFormattedString( index, sResult );

			return sResult;
		}

		internal override object GetMinValue( DimensionType DimType,
			int nAxisId )
		{
			if ( DimType == DimensionType.YDimension )
			{
				NStackGroup sg = StackGroup;
				object oMin = sg.GetMinValue();

				// An empty group gives DBNull, and no origin is applied in that case.
				if( oMin == DBNull.Value )
					return DBNull.Value;

				// The origin widens the range only for unstacked groups. For example, values 5..20
				// with origin 0 give a minimum of 0, so the bars start at the origin line.
				if ( m_bUseOrigin && sg.m_StackMode == StackMode.None)
				{
					if ( m_dOrigin < Xceed.Chart.Utilities.CommonFunctions.ToDouble( oMin ) )
						oMin = m_dOrigin;
				}
				return oMin;
			}
			return base.GetMinValue( DimType, nAxisId );
		}

		internal override object GetMaxValue( DimensionType DimType,
			int nAxisId )
		{
			if ( DimType == DimensionType.YDimension )
			{
				NStackGroup sg = StackGroup;
				object oMax = sg.GetMaxValue();

				if( oMax == DBNull.Value )
					return DBNull.Value;

				// Mirror of the minimum case: values -20..-5 with origin 0 give a maximum of 0.
				if ( m_bUseOrigin && sg.m_StackMode == StackMode.None)
				{
					if ( m_dOrigin > Xceed.Chart.Utilities.CommonFunctions.ToDouble( oMax ) )
						oMax = m_dOrigin;
				}
				return oMax;
			}
			return base.GetMaxValue( DimType, nAxisId );
		}

		internal override void GetInflateMinMax(Axis axis, NInflateInfo info)
		{
			// Reset first so that, with margins off, no inflation from an earlier call carries
			// over.
			info.Reset();

			if ( !m_bInflateMargins )
				return;

			info.InflateWithPercentWidth(axis, this, m_nWidthPercent);
			info.InflateWithPercentDepth(axis, this, m_nDepthPercent);
		}

		internal override int GetSeriesIndex()
		{
			// A Series-mode bar has its own index. Other modes borrow the index of the nearest
			// earlier bar in Series mode, so they share its slot. If no such bar exists, the
			// result is -1.
			if ( m_MultiBarMode == MultiBarMode.Series )
				return base.GetSeriesIndex();

			int nSeriesIndex = m_SeriesCollection.GetIndexFromSeries( this );
			SeriesBase ws;

			for ( int prev = nSeriesIndex - 1; prev >= 0; --prev )
			{
				ws = m_SeriesCollection[ prev ];
				if ( ws.GetSeriesType() != SeriesType.Bar )
					continue;
				BarSeries bar = (BarSeries)ws;
				if ( bar.MultiBarMode != MultiBarMode.Series )
					continue;

				return bar.GetSeriesIndex();
			}

			// error
			System.Diagnostics.Debug.Assert( false,
				"A previous bar with Series type was not found?" );

			return -1;
		}

		internal override int GetSeriesSpan()
		{
			// Only Series-mode bars take a slot, and only while their group is visible. Clustered
			// and stacked bars add 0 because they reuse the leader's slot.
			if ( m_MultiBarMode == MultiBarMode.Series )
				return m_BarGroup.IsGroupVisible() ? 1 : 0;

			return 0;
		}

		internal override bool BeforeRender()
		{
			base.BeforeRender();

			// The primitive is fixed for the whole pass, and m_primUsed stays null until the first
			// point is drawn.
			m_primOriginal = m_Scene.GetPrimitiveFromBarStyle(m_BarStyle);
			m_primUsed = null;

			return true;
		}

		internal override void RenderDataPoint()
		{
			// The stack mode is read from the current data point, not from this series, so each
			// point picks its geometry path.
			if ( ((NBarDataPoint) m_CurDataPoint).m_StackMode == StackMode.None )
			{
				m_primUsed = GetPrimitiveForNormalBar( m_primOriginal );
			}
			else
			{
				m_primUsed = GetPrimitiveForStackedBar( m_primOriginal );
			}

			Xceed.Chart.Standard.CommonFunctions.RenderPrimitive((GLDevice) m_Scene, 
				m_RenderMode, (GLPrimitive)m_primUsed,
				m_CurDataPoint.m_FillEffect, m_CurDataPoint.m_LineProps);
		}

		internal override void PopulateLegendSeries()
		{
			LegendDataItem i = new LegendDataItem(m_sName,
				this.GetLegendMarkShape(),
				m_BarBorder,
				m_BarFillEffect
				);
			m_Chart.m_Legend.Data.Items.AddEx( i );
		}

		internal override LegendMarkShape GetLegendMarkShape()
		{
			return SeriesBase.GetShapeFromBarStyle( m_BarStyle );
		}

		internal override void PrepareForRender()
		{
			base.PrepareForRender();

			// Rebuild writes the cluster and index fields through ref. StackGroup must not be read
			// before the first call.
			m_BarGroup.Rebuild( this, m_SeriesCollection,
				ref m_nBarCluster, ref m_nBarIndexInCluster );
		}


		#region Properties

		[ Category( "Options" ) ]
		[ Description( "Controls the width of the bars in percents of the floor grid cell width." ) ]
		public int WidthPercent { get { return m_nWidthPercent; } set { m_nWidthPercent=value; } }

		[ Category( "Options" ) ]
		[ Description( "Controls the depth of bars in percents of the floor grid cell depth." ) ]
		public int DepthPercent { get { return m_nDepthPercent; } set { m_nDepthPercent=value; } }


		[ Category( "Options" ) ]
		[ Description( "Controls the gap between the bars in percents of the floor grid cell width." ) ]
		public int GapPercent { get { return m_nGapPercent; } set { m_nGapPercent=value; } }


		[ Category( "Options" ) ]
		[ Description( "Controls the mode of the bar series." ) ]
		public MultiBarMode MultiBarMode
		{
			get { return m_MultiBarMode; }
			set
			{
				// Any mode other than Series needs an earlier bar series in Series mode to attach
				// to. The setter walks back through the bar series only.
				if ( value == MultiBarMode.Clustered || value == MultiBarMode.Stacked || value == MultiBarMode.StackedPercent )
				{
					int nSeriesIndex = m_SeriesCollection.GetIndexFromSeries( this );
					int prev = m_SeriesCollection.GetPrevFromType(SeriesType.Bar,
						nSeriesIndex);

					while ( prev != -1 )
					{
						BarSeries bar = (BarSeries) m_SeriesCollection[ prev ];
						if ( bar.MultiBarMode == MultiBarMode.Series )
							break;
					
						prev = m_SeriesCollection.GetPrevFromType(SeriesType.Bar,
							prev);
					}

					// Throws before assigning, so the old mode stays in place. The check looks
					// only at how the earlier bars are set at this moment.
					if ( prev == -1 )
						throw new Exception("Preceding series of type BarSeries " + 
							"with MultiBarMode set to Series was not found in the " + 
							"series collection");
				}

				m_MultiBarMode = value;
			}
		}

		[ Category( "Options" ) ]
		[ Description( "Controls the style of the bars." ) ]
		public BarStyle BarStyle { get { return m_BarStyle; } set { m_BarStyle=value; } }
		
		[ Category( "Options" ) ]
		[ Description( "Controls the edge percent of smooth edge bars and cut edge bars." ) ]
		public int BarEdgePercent
		{
			get { return m_nBarEdgePercent; }
			set
			{ 
				// Clamps the value, so 80 becomes 50 and -5 becomes 0.
				if (value > 50)
					m_nBarEdgePercent = 50;
				else if (value < 0)
					m_nBarEdgePercent = 0;
				else
					m_nBarEdgePercent = value;
			}
		}

		[ Category( "Options" ) ]
		[ Description( "Controls the visibility of the top edge of smooth edge bars and cut edge bars." ) ]
		public bool HasTopEdge { get { return m_bHasTopEdge; } set { m_bHasTopEdge=value; } }
		[ Category( "Options" ) ]
		[ Description( "Controls the visibility of the bottom edge of smooth edge bars and cut edge bars." ) ]
		public bool HasBottomEdge { get { return m_bHasBottomEdge; } set { m_bHasBottomEdge=value; } }
		
		[ Category( "Options" ) ]
		[ Description( "Controls the usage of a bar origin value." ) ]
		public bool UseOrigin { get { return m_bUseOrigin; } set { m_bUseOrigin=value; } }
		[ Category( "Options" ) ]
		[ Description( "Controls the bar origin value." ) ]
		public double Origin
		{
			get { return ( m_dOrigin ); }
			set { m_dOrigin=value; }
		}

		[ Category( "Series Appearance" ) ]
		[ Description( "Controls the fill effect applied on the bars." ) ]
		public FillEffect BarFillEffect { get { return m_BarFillEffect; } set { m_BarFillEffect = value; } }
		[ Category( "Series Appearance" ) ]
		[ Description( "Controls the appearance of the bars borders." ) ]
		public LineProperties BarBorder { get { return m_BarBorder;  } set { m_BarBorder = value; } }

		#endregion Properties


		#region functions for rendering

		protected GLAxisParallelPrimitive GetPrimitiveForNormalBar(
			GLAxisParallelPrimitive originalPrim)
		{
			GLAxisParallelPrimitive primToUse = originalPrim;

			// For a bar pointing down, each tapered style swaps to its inverse shape so the taper
			// follows the bar's direction. Other styles keep the original primitive.
			switch ( m_BarStyle )
			{
				case BarStyle.Cone:
					if ( m_CurDataPoint.GetDisplayVertOrientation() == VerticalOrientation.Down )
					{
						primToUse = m_Scene.InvertedCone;
					}
					break;

				case BarStyle.InvertedCone:
					if ( m_CurDataPoint.GetDisplayVertOrientation() == VerticalOrientation.Down )
					{
						primToUse = m_Scene.Cone;
					}
					break;

				case BarStyle.Pyramid:
					if ( m_CurDataPoint.GetDisplayVertOrientation() == VerticalOrientation.Down )
					{
						primToUse = m_Scene.InvertedPyramid;
					}
					break;

				case BarStyle.InvertedPyramid:
					if ( m_CurDataPoint.GetDisplayVertOrientation() == VerticalOrientation.Down )
					{
						primToUse = m_Scene.Pyramid;
					}
					break;
			}

			// Set the BarEdgePercentage, HasTopEdge and HasBottomEdge properties for the primitive.
			SetBarEdgeProperties(primToUse);

			// Writes this point's geometry into a scene primitive that every point shares. Each
			// point must therefore be rendered before the next one reshapes it.
			m_CurDataPoint.GetCenter( ref primToUse.Center );
			m_CurDataPoint.GetDimensions( ref primToUse.Dimensions );

			return primToUse;
		}

		protected GLAxisParallelPrimitive GetPrimitiveForStackedBar(
			GLAxisParallelPrimitive originalPrim)
		{
			GLAxisParallelPrimitive primToUse = null;
			GLIntersectedPrimitive intersectedPrim = null;
			bool bIntersectedPrim = false;
			bool invpyr = false;

			// Stacked tapered styles use an intersected primitive, so each segment is a slice of
			// one continuous cone or pyramid. Other styles fall back to the original primitive.
			switch ( m_BarStyle )
			{
				case BarStyle.Cone:
					intersectedPrim = m_Scene.IntersectedCone;
					bIntersectedPrim = true;
					break;

				case BarStyle.InvertedCone:
					intersectedPrim = m_Scene.IntersectedCone;
					invpyr = true;
					bIntersectedPrim = true;
					break;

				case BarStyle.Pyramid:
					intersectedPrim = m_Scene.IntersectedPyramid;
					bIntersectedPrim = true;
					break;

				case BarStyle.InvertedPyramid:
					intersectedPrim = m_Scene.IntersectedPyramid;
					invpyr = true;
					bIntersectedPrim = true;
					break;
			}

			if ( bIntersectedPrim )
		{
				// The slice bounds are the segment's start and end Y from the stack.
				intersectedPrim.m_fIntersectCoord1 = ((NBarDataPoint)m_CurDataPoint).m_fYBegin;
				intersectedPrim.m_fIntersectCoord2 = ((NBarDataPoint)m_CurDataPoint).m_fYEnd;
				if ( m_CurDataPoint.GetDisplayVertOrientation() == VerticalOrientation.Down )
				{
					// A downward segment flips the inversion. For example, an InvertedPyramid bar
					// pointing down is drawn as not inverted.
					invpyr = !invpyr;
				}
				intersectedPrim.m_bInverted = invpyr;

				intersectedPrim.Center.x = m_CurDataPoint.GetXCenter();
				intersectedPrim.Center.z = m_CurDataPoint.GetZCenter();
				// The Y center and size come from the stack segment, while X and Z come from the
				// point as usual.
				intersectedPrim.Center.y = ((NBarDataPoint)m_CurDataPoint).GetStackCenterY();
				intersectedPrim.Dimensions.x = m_CurDataPoint.GetAbsXSize();
				intersectedPrim.Dimensions.z = m_CurDataPoint.GetAbsZSize();
				intersectedPrim.Dimensions.y = ((NBarDataPoint)m_CurDataPoint).GetAbsStackSizeY();

				primToUse = intersectedPrim;
			}
			else
				{
				primToUse = originalPrim;

				m_CurDataPoint.GetCenter( ref primToUse.Center );
				m_CurDataPoint.GetDimensions( ref primToUse.Dimensions );

				// Edge settings are applied only on this path, because the intersected primitives
				// above are not set up through SetBarEdgeProperties.
				SetBarEdgeProperties(primToUse);
			}

			return primToUse;
		}

		internal NStackGroup StackGroup
		{
			get
			{
				// Casts the cluster picked by the last Rebuild. A stale or unset m_nBarCluster
				// selects the wrong cluster or goes out of range.
				return (NStackGroup) m_BarGroup.m_arrClusters[m_nBarCluster];
			}
		}

		internal void SetBarEdgeProperties(GLAxisParallelPrimitive prim)
		{
			// Only edge-bar primitives carry edge settings; any other primitive is left untouched.
			GLEdgeBar edgeBar = prim as GLEdgeBar;
			if (edgeBar != null)
			{
				edgeBar.EdgePercent = m_nBarEdgePercent;
				if ( m_CurDataPoint.GetDisplayVertOrientation() == VerticalOrientation.Up )
				{
					edgeBar.m_bHasTopEdge = m_bHasTopEdge;
					edgeBar.m_bHasBottomEdge = m_bHasBottomEdge;
				}
				else
				{
					// For a downward bar, the top and bottom flags are swapped so that the
					// HasTopEdge and HasBottomEdge settings follow the bar's direction instead of
					// the screen's.
					edgeBar.m_bHasTopEdge = m_bHasBottomEdge;
					edgeBar.m_bHasBottomEdge = m_bHasTopEdge;
				}
			}
		}

		#endregion functions for rendering
	}
}
