/*
 * Draws a three-dimensional surface whose grid points each carry their own X, Y and Z values,
 * stored as one NSurfaceDataSeries per Z row inside a MeshSurfaceData object. Axis scaling queries
 * GetMinValue, GetMaxValue and the count methods, which also cache the X and Z extents that
 * SetTexturePlane later reads. The quad render methods walk the (GridSizeX-1)*(GridSizeZ-1) cells
 * of the grid. They convert the four corners to scene coordinates through the horizontal, vertical
 * and depth axes, split each cell into two triangles in the shared m_ZoneTriangle, and skip any
 * cell with a DBNull at a corner. GetFormattedString and RenderSelectionPolygons share one cell
 * numbering.
 */
using System;
using System.ComponentModel;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;
namespace Xceed.Chart.Core
{
	/// <summary>
	/// A dynamically generated, complex three-dimensional surface based upon the NSurfaceDataSeries class.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[Serializable]
	public sealed class MeshSurfaceSeries : SurfaceSeriesBase
	{
		#region Public properties
		
		/// <summary>
		/// Provides access to the <see cref="MeshSurfaceData"/> object controlling the surface data storage.
		/// </summary>
		[Category("Data Series"),
		Description("Provides access to the MeshSurfaceData object controlling the surface data storage.")]
		public MeshSurfaceData Data
		{
			get {return m_Data;}
			// Replaces the whole grid store; the cached X and Z extents only follow the new data
			// after the next min/max or count call.
			set {m_Data = value;}
		}
		
		/// <summary>
		/// Provides access to the <see cref="ValueFormatting"/> object controlling the formatting of the X-values.
		/// </summary>
		[Category("Formatting"),
		Description("Provides access to the ValueFormatting object controlling the formatting of the X-values.")]
		public ValueFormatting ValueFormatX
		{
			get {return m_ValueFormatX;}
		}
		
		/// <summary>
		/// Provides access to the <see cref="ValueFormatting"/> object controlling the formatting of the Z-values.
		/// </summary>
		[Category("Formatting"),
		Description("Provides access to the ValueFormatting object controlling the formatting of the Z-values.")]
		public ValueFormatting ValueFormatZ
		{
			get {return m_ValueFormatZ;}
		}
		
		
		#endregion
		#region Constructors & destructor
		
		/// <summary>
		/// The constructor for the MeshSurfaceSeries class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MeshSurfaceSeries() 
		{
			// Each series owns its own data store and two formatting objects. ValueFormatX and
			// ValueFormatZ have no setters, so these instances are the ones GetFormattedString
			// uses for the <xvalue> and <zvalue> tokens.
			m_Data = new MeshSurfaceData();
			m_ValueFormatX = new ValueFormatting();
			m_ValueFormatZ = new ValueFormatting();	
		}
		
		#endregion		
		#region App

		/// <summary>
		/// Returns a collection of all data series of this series.
		/// </summary>
		/// <param name="included">
		/// The mask of the data series kinds to include.
		/// You can pass multiple values of <see cref="DataSeriesMask"/> by using the <c>OR</c> operator.
		/// </param>
		/// <param name="excluded">
		/// The mask of the data series kinds to exclude.
		/// You can pass multiple values of <see cref="DataSeriesMask"/> by using the <c>OR</c> operator.
		/// </param>
		/// <param name="forceAlign">
		/// Whether all returned data series should have the same number of values.
		/// </param>
		public override DataSeriesCollection GetDataSeries(DataSeriesMask included, DataSeriesMask excluded, bool forceAlign)
		{
			DataSeriesCollection collDataSeries = new DataSeriesCollection();
			// Walks every Z row of the grid and adds that row's Y, X and Z value series in that
			// order, as far as the masks allow. With all three kinds included, a grid of 3 rows
			// yields 9 entries, grouped row by row.
			foreach ( NSurfaceDataSeries surfaceDS in m_Data.m_arrSeries )
			{
				if ( IsDataSeriesIncluded(included, excluded, DataSeriesMask.Values) )
					collDataSeries.Add( surfaceDS.m_ValuesY );
				
				if ( IsDataSeriesIncluded(included, excluded, DataSeriesMask.XValues) )
					collDataSeries.Add( surfaceDS.m_ValuesX );
				
				if ( IsDataSeriesIncluded(included, excluded, DataSeriesMask.ZValues) )
					collDataSeries.Add( surfaceDS.m_ValuesZ );		
			}
			
			return collDataSeries;
		}
		
		/// <summary>
		/// X and Z formatting for GetFormattedString; Y values are formatted through the inherited
		/// m_ValueFormat.
		/// </summary>
		internal ValueFormatting m_ValueFormatX;
		internal ValueFormatting m_ValueFormatZ;
		/// <summary>
		/// Grid storage: m_arrSeries holds one NSurfaceDataSeries per Z row, and within a row the X
		/// index selects the point.
		/// </summary>
		internal MeshSurfaceData m_Data;
		/// <summary>
		/// Cached X and Z extents, refreshed by the min/max and count overrides and read by
		/// SetTexturePlane. They are not serialized, so after deserialization they stay 0 until one
		/// of those overrides runs again.
		/// </summary>
		[NonSerialized]
		private double m_dDataMaxX;
		[NonSerialized]
		private double m_dDataMaxZ;
		[NonSerialized]
		private double m_dDataMinX;
		[NonSerialized]
		private double m_dDataMinZ;
		
		#endregion
		#region Internal functions
		
		internal override string GetSeriesTypeStr()	{ return "Mesh Surface"; }
		internal override SeriesType GetSeriesType() {return SeriesType.MeshSurface;}
		/// <summary>
		/// Reads the data minimum for the requested dimension and caches the X and Z results for
		/// SetTexturePlane. For Y, a flat surface placed at a custom value lowers the minimum to
		/// that value, so the plane lies inside the axis range. With data from 2 to 8 and a
		/// position value of -1, the result is -1 while m_dDataMinY still holds 2. Other dimensions
		/// return 0.0.
		/// </summary>
		internal override object GetMinValue(DimensionType DimType, int nAxisId)
		{
			switch( DimType )
			{
				case DimensionType.XDimension: 
					m_dDataMinX = m_Data.GetMinX();
					return m_dDataMinX;
				case DimensionType.YDimension: 
					m_dDataMinY = m_Data.GetMinY();
					if ( m_bDrawFlat && m_PositionMode == SurfacePositionMode.CustomValue && m_dPositionValue < m_dDataMinY )
						return m_dPositionValue;
					else return m_dDataMinY;
				case DimensionType.ZDimension: 
					m_dDataMinZ = m_Data.GetMinZ();
					return m_dDataMinZ;
				default:
					return 0.0;
			}
		}
		/// <summary>
		/// Mirror of GetMinValue: with data from 2 to 8 and a flat surface at custom value 10, the
		/// Y maximum returned is 10 while m_dDataMaxY keeps 8.
		/// </summary>
		internal override object GetMaxValue(DimensionType DimType, int nAxisId)
		{
			switch( DimType )
			{
				case DimensionType.XDimension: 
					m_dDataMaxX = m_Data.GetMaxX();
					return m_dDataMaxX;
				case DimensionType.YDimension: 
					m_dDataMaxY = m_Data.GetMaxY();
					if ( m_bDrawFlat && m_PositionMode == SurfacePositionMode.CustomValue && m_dPositionValue > m_dDataMaxY )
						return m_dPositionValue;
					else return m_dDataMaxY;
				case DimensionType.ZDimension: 
					m_dDataMaxZ = m_Data.GetMaxZ();
					return m_dDataMaxZ;
				default:
					return 0.0;
			}
		}
		/// <summary>
		/// Refreshes the cached X extent before the base count runs, so the cached values match the
		/// current data.
		/// </summary>
		internal override int GetCategoriesCount()
		{
			m_dDataMinX = m_Data.GetMinX();
			m_dDataMaxX = m_Data.GetMaxX();
			return base.GetCategoriesCount ();
		}
		/// <summary>
		/// Refreshes the inherited Y extent fields from the data before the base count runs.
		/// </summary>
		internal override int GetLevelsCount()
		{
			m_dDataMinY = m_Data.GetMinY();
			m_dDataMaxY = m_Data.GetMaxY();
			return base.GetLevelsCount ();
		}
		/// <summary>
		/// A hidden series reports a span of 0 and returns before the Z extent is refreshed, so the
		/// cached Z range keeps its earlier value.
		/// </summary>
		internal override int GetSeriesSpan()
		{
			if ( !m_bVisible )
				return 0;
			m_dDataMinZ = m_Data.GetMinZ();
			m_dDataMaxZ = m_Data.GetMaxZ();
			return base.GetSeriesSpan ();			
		}

		/// <summary>
		/// Expands label tokens for one cell. The index is split by the cells per row (GridSizeX -
		/// 1), so GridSizeX must be at least 2. With GridSizeX 5 there are 4 cells per row, and
		/// index 9 gives nX 1 and nZ 2. The values are then read at grid point (nX, nZ). A null
		/// format string gives an empty string.
		/// </summary>
		internal override string GetFormattedString( int index, string sFormatString )
		{
			if ( sFormatString == null )
				return string.Empty;
			string sRetStr = sFormatString;
			int nX = index % GetCellCountX();
			int nZ = index / GetCellCountX();
			double dValueY = CommonFunctions.ToDouble( m_Data.GetValueY( nX, nZ ) );
			double dValueX = CommonFunctions.ToDouble( m_Data.GetValueX( nX, nZ ) );
			double dValueZ = CommonFunctions.ToDouble( m_Data.GetValueZ( nX, nZ ) );

			// Value tokens go through ReplaceFormatCommandValue with the matching formatting
			// object, while the index tokens below get plain integer text.
			ReplaceFormatCommandValue( "<value>", dValueY, m_ValueFormat, ref sRetStr );
			ReplaceFormatCommandValue( "<xvalue>", dValueX, m_ValueFormatX, ref sRetStr );
			ReplaceFormatCommandValue( "<zvalue>", dValueZ, m_ValueFormatZ, ref sRetStr );

			sRetStr = sRetStr.Replace( "<index>", index.ToString() );
			sRetStr = sRetStr.Replace( "<xindex>", nX.ToString() );
			sRetStr = sRetStr.Replace( "<zindex>", nZ.ToString() );

			return sRetStr;
		}

		internal override void SetDataSeries(DataSeriesCollection dataSeriesCollection)
		{
			m_Data.SetDataSeries(dataSeriesCollection);
		}
		#endregion
		#region Rendering functions
		/// <summary>
		/// Draws the surface filled by value zones. NSurfaceRenderOrderInfo supplies the starting
		/// cell and each next cell in the order chosen by m_RenderOrder. The loop runs
		/// (GridSizeX-1)*(GridSizeZ-1) times, so a 4 by 3 grid gives 6 cells and up to 12
		/// triangles.
		/// </summary>
		internal override void RenderZoneFilling()
		{
			NSurfacePoint pTemp;
			GLVector vTemp = new GLVector();
			NSurfaceRenderOrderInfo info = new NSurfaceRenderOrderInfo();
			info.InitForSegments(m_RenderOrder,m_Data.GridSizeX,m_Data.GridSizeZ);
			int nX   = info.nInitialX, nZ = info.nInitialZ;
			NSurfaceDataSeries sA,sB;
			int nSegmentCount = (m_Data.GridSizeX-1)*(m_Data.GridSizeZ-1);
			// The step to the next cell sits in the for clause, so each continue below still moves
			// on; placed in the loop body, the walk would stall on the first skipped cell.
			for ( int nSegment=0; nSegment < nSegmentCount; ++nSegment, info.GetNextQuadIndices(ref nX, ref nZ))
			{
				// Corners are A=(nX,nZ) and B=(nX+1,nZ) from row nZ, and C=(nX+1,nZ+1) and
				// D=(nX,nZ+1) from row nZ+1. A DBNull in any of the twelve values leaves the whole
				// cell undrawn.
				sA = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ];
				sB = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ+1];

				object vAY = sA.m_ValuesY.GetValueForIndex( nX );
				if ( vAY == System.DBNull.Value ) continue;
				object vBY = sA.m_ValuesY.GetValueForIndex( nX+1 );
				if ( vBY == System.DBNull.Value ) continue;
				object vCY = sB.m_ValuesY.GetValueForIndex( nX+1 );
				if ( vCY == System.DBNull.Value ) continue;
				object vDY = sB.m_ValuesY.GetValueForIndex( nX );
				if ( vDY == System.DBNull.Value ) continue;
				object vAX = sA.m_ValuesX.GetValueForIndex( nX );
				if ( vAX == System.DBNull.Value ) continue;
				object vBX = sA.m_ValuesX.GetValueForIndex( nX+1 );
				if ( vBX == System.DBNull.Value ) continue;
				object vCX = sB.m_ValuesX.GetValueForIndex( nX+1 );
				if ( vCX == System.DBNull.Value ) continue;
				object vDX = sB.m_ValuesX.GetValueForIndex( nX );
				if ( vDX == System.DBNull.Value ) continue;
				object vAZ = sA.m_ValuesZ.GetValueForIndex( nX );
				if ( vAZ == System.DBNull.Value ) continue;
				object vBZ = sA.m_ValuesZ.GetValueForIndex( nX+1 );
				if ( vBZ == System.DBNull.Value ) continue;
				object vCZ = sB.m_ValuesZ.GetValueForIndex( nX+1 );
				if ( vCZ == System.DBNull.Value ) continue;
				object vDZ = sB.m_ValuesZ.GetValueForIndex( nX );
				if ( vDZ == System.DBNull.Value ) continue;

				// The first triangle is A, B, D. Corner C's position waits in vTemp until the
				// second triangle is built.
				m_ZoneTriangle.pA.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAX ) );
				m_ZoneTriangle.pB.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBX ) );
				m_ZoneTriangle.pC.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDX ) );
				vTemp.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCX ) );
				m_ZoneTriangle.pA.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAZ ) );
				m_ZoneTriangle.pB.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBZ ) );
				m_ZoneTriangle.pC.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDZ ) );
				vTemp.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCZ ) );
				// A flat surface puts every corner at m_fFlatElevation, but m_dValue below still
				// takes the real Y values, so zones still follow the data.
				if ( m_bDrawFlat )
				{
					vTemp.y = m_fFlatElevation;
					m_ZoneTriangle.pA.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pB.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pC.m_vec.y = m_fFlatElevation;
				}
				else
				{
					m_ZoneTriangle.pA.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAY ) );
					m_ZoneTriangle.pB.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBY ) );
					m_ZoneTriangle.pC.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDY ) );
					vTemp.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCY ) );
				}
				// m_dValue carries the data Y of each corner for RenderZoneFilledTriangle.
				m_ZoneTriangle.pA.m_dValue   = CommonFunctions.ToDouble( vAY );
				m_ZoneTriangle.pB.m_dValue   = CommonFunctions.ToDouble( vBY );								
				m_ZoneTriangle.pC.m_dValue   = CommonFunctions.ToDouble( vDY );	
				RenderZoneFilledTriangle();
				// Swaps pA and pB, then writes corner C's value and position through pTemp before
				// the second triangle of the cell is drawn.
				pTemp = m_ZoneTriangle.pA; m_ZoneTriangle.pA = m_ZoneTriangle.pB; m_ZoneTriangle.pB = pTemp;
				pTemp.m_dValue = CommonFunctions.ToDouble( vCY );	
				pTemp.m_vec = vTemp;
				RenderZoneFilledTriangle();
			}
		}		

		/// <summary>
		/// Same cell walk as RenderZoneFilling, but every triangle goes into one BeginTriangles/End
		/// batch and no per-corner m_dValue is set.
		/// </summary>
		internal override void RenderUniformFilling()
		{
			NSurfacePoint pTemp;
			GLVector vTemp = new GLVector();
			NSurfaceRenderOrderInfo info = new NSurfaceRenderOrderInfo();
			info.InitForSegments(m_RenderOrder,m_Data.GridSizeX,m_Data.GridSizeZ);
			int nX   = info.nInitialX, nZ = info.nInitialZ;
			NSurfaceDataSeries sA,sB;
			
			int nSegmentCount = (m_Data.GridSizeX-1)*(m_Data.GridSizeZ-1);			
			// Opened once before the loop and closed once after it, so skipped cells add nothing
			// to the batch.
			GLSurfacePolygon.BeginTriangles();			
			for ( int nSegment=0; nSegment < nSegmentCount; ++nSegment, info.GetNextQuadIndices(ref nX, ref nZ))
			{
				sA = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ];
				sB = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ+1];

				object vAY = sA.m_ValuesY.GetValueForIndex( nX );
				if ( vAY == System.DBNull.Value ) continue;
				object vBY = sA.m_ValuesY.GetValueForIndex( nX+1 );
				if ( vBY == System.DBNull.Value ) continue;
				object vCY = sB.m_ValuesY.GetValueForIndex( nX+1 );
				if ( vCY == System.DBNull.Value ) continue;
				object vDY = sB.m_ValuesY.GetValueForIndex( nX );
				if ( vDY == System.DBNull.Value ) continue;
				object vAX = sA.m_ValuesX.GetValueForIndex( nX );
				if ( vAX == System.DBNull.Value ) continue;
				object vBX = sA.m_ValuesX.GetValueForIndex( nX+1 );
				if ( vBX == System.DBNull.Value ) continue;
				object vCX = sB.m_ValuesX.GetValueForIndex( nX+1 );
				if ( vCX == System.DBNull.Value ) continue;
				object vDX = sB.m_ValuesX.GetValueForIndex( nX );
				if ( vDX == System.DBNull.Value ) continue;
				object vAZ = sA.m_ValuesZ.GetValueForIndex( nX );
				if ( vAZ == System.DBNull.Value ) continue;
				object vBZ = sA.m_ValuesZ.GetValueForIndex( nX+1 );
				if ( vBZ == System.DBNull.Value ) continue;
				object vCZ = sB.m_ValuesZ.GetValueForIndex( nX+1 );
				if ( vCZ == System.DBNull.Value ) continue;
				object vDZ = sB.m_ValuesZ.GetValueForIndex( nX );
				if ( vDZ == System.DBNull.Value ) continue;

				m_ZoneTriangle.pA.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAX ) );
				m_ZoneTriangle.pB.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBX ) );
				m_ZoneTriangle.pC.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDX ) );
				vTemp.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCX ) );
				m_ZoneTriangle.pA.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAZ ) );
				m_ZoneTriangle.pB.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBZ ) );
				m_ZoneTriangle.pC.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDZ ) );
				vTemp.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCZ ) );
				if ( m_bDrawFlat )
				{
					vTemp.y = m_fFlatElevation;
					m_ZoneTriangle.pA.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pB.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pC.m_vec.y = m_fFlatElevation;
				}
				else
				{
					m_ZoneTriangle.pA.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAY ) );
					m_ZoneTriangle.pB.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBY ) );
					m_ZoneTriangle.pC.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDY ) );
					vTemp.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCY ) );
				}
				m_ZoneTriangle.RenderUniformFilledTriangle();
				// Only corner C's position is written through pTemp here.
				pTemp = m_ZoneTriangle.pA; m_ZoneTriangle.pA = m_ZoneTriangle.pB; m_ZoneTriangle.pB = pTemp;
				pTemp.m_vec = vTemp;
				m_ZoneTriangle.RenderUniformFilledTriangle();
			}
			
			GLSurfacePolygon.End();
		}		
		
		/// <summary>
		/// Draws frame lines in the same cell order. Contour lines come from
		/// RenderZoneFramedTriangle when the style includes Contour, and grid lines come from
		/// RenderMeshLine when it includes Mesh. Without Mesh, only the outer border of the grid is
		/// drawn.
		/// </summary>
		internal override void RenderFrameMeshContour()
		{
			NSurfacePoint pTemp;
			GLVector vTemp = new GLVector();

			bool frame_contour = m_FrameStyle == SurfaceFrameStyle.Contour || m_FrameStyle == SurfaceFrameStyle.MeshContour;
			bool frame_mesh = m_FrameStyle == SurfaceFrameStyle.Mesh || m_FrameStyle == SurfaceFrameStyle.MeshContour;
			// Index of the last cell along each axis (GridSizeX - 2). With GridSizeX 5 the cells
			// run 0 to 3, so the far border lines are drawn when nX is 3.
			int nCellCountX = m_Data.GridSizeX - 2;
			int nCellCountZ = m_Data.GridSizeZ - 2;
			
			NSurfaceRenderOrderInfo info = new NSurfaceRenderOrderInfo();
			info.InitForSegments(m_RenderOrder,m_Data.GridSizeX,m_Data.GridSizeZ);			
			int nX   = info.nInitialX, nZ = info.nInitialZ;
			NSurfaceDataSeries sA,sB;			
			int nSegmentCount = (m_Data.GridSizeX-1)*(m_Data.GridSizeZ-1);
			
			// All lines of all cells go into this one batch opened before the loop.
			m_Scene.SurfacePolygon.BeginLines();
			for ( int nSegment=0; nSegment < nSegmentCount; ++nSegment, info.GetNextQuadIndices(ref nX, ref nZ) )
			{
				sA = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ];
				sB = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ+1];

				object vAY = sA.m_ValuesY.GetValueForIndex( nX );
				if ( vAY == System.DBNull.Value ) continue;
				object vBY = sA.m_ValuesY.GetValueForIndex( nX+1 );
				if ( vBY == System.DBNull.Value ) continue;
				object vCY = sB.m_ValuesY.GetValueForIndex( nX+1 );
				if ( vCY == System.DBNull.Value ) continue;
				object vDY = sB.m_ValuesY.GetValueForIndex( nX );
				if ( vDY == System.DBNull.Value ) continue;
				object vAX = sA.m_ValuesX.GetValueForIndex( nX );
				if ( vAX == System.DBNull.Value ) continue;
				object vBX = sA.m_ValuesX.GetValueForIndex( nX+1 );
				if ( vBX == System.DBNull.Value ) continue;
				object vCX = sB.m_ValuesX.GetValueForIndex( nX+1 );
				if ( vCX == System.DBNull.Value ) continue;
				object vDX = sB.m_ValuesX.GetValueForIndex( nX );
				if ( vDX == System.DBNull.Value ) continue;
				object vAZ = sA.m_ValuesZ.GetValueForIndex( nX );
				if ( vAZ == System.DBNull.Value ) continue;
				object vBZ = sA.m_ValuesZ.GetValueForIndex( nX+1 );
				if ( vBZ == System.DBNull.Value ) continue;
				object vCZ = sB.m_ValuesZ.GetValueForIndex( nX+1 );
				if ( vCZ == System.DBNull.Value ) continue;
				object vDZ = sB.m_ValuesZ.GetValueForIndex( nX );
				if ( vDZ == System.DBNull.Value ) continue;

				m_ZoneTriangle.pA.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAX ) );
				m_ZoneTriangle.pB.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBX ) );
				m_ZoneTriangle.pC.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDX ) );
				vTemp.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCX ) );
				m_ZoneTriangle.pA.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAZ ) );
				m_ZoneTriangle.pB.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBZ ) );
				m_ZoneTriangle.pC.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDZ ) );
				vTemp.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCZ ) );
				if ( m_bDrawFlat )
				{
					vTemp.y = m_fFlatElevation;
					m_ZoneTriangle.pA.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pB.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pC.m_vec.y = m_fFlatElevation;
				}
				else
				{
					m_ZoneTriangle.pA.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAY ) );
					m_ZoneTriangle.pB.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBY ) );
					m_ZoneTriangle.pC.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDY ) );
					vTemp.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCY ) );
				}
				m_ZoneTriangle.pA.m_dValue   = CommonFunctions.ToDouble( vAY );
				m_ZoneTriangle.pB.m_dValue   = CommonFunctions.ToDouble( vBY );								
				m_ZoneTriangle.pC.m_dValue   = CommonFunctions.ToDouble( vDY );			
				
				if ( frame_contour ) RenderZoneFramedTriangle();
				// Each cell draws its D–A and A–B edges, which covers every interior grid line
				// once, since the neighbouring cell draws the shared edge from its own side. The
				// nX == 0 and nZ == 0 cases keep the near border when Mesh is off.
				if ( frame_mesh || nX == 0 ) RenderMeshLine( m_ZoneTriangle.pC, m_ZoneTriangle.pA );
				if ( frame_mesh || nZ == 0 ) RenderMeshLine( m_ZoneTriangle.pA, m_ZoneTriangle.pB );
				
				// Swaps pA and pB, then writes corner C's value and position through pTemp for the
				// second triangle.
				pTemp = m_ZoneTriangle.pA; m_ZoneTriangle.pA = m_ZoneTriangle.pB; m_ZoneTriangle.pB = pTemp;
				pTemp.m_dValue = CommonFunctions.ToDouble( vCY );	
				pTemp.m_vec = vTemp;
				
				if ( frame_contour ) RenderZoneFramedTriangle();
				// These draw the far border, the X-high edge of the last column and the Z-high
				// edge of the last row, whatever the FrameStyle.
				if ( nX == nCellCountX ) RenderMeshLine( m_ZoneTriangle.pA, m_ZoneTriangle.pB );
				if ( nZ == nCellCountZ ) RenderMeshLine( m_ZoneTriangle.pB, m_ZoneTriangle.pC );
			}			
		
			GLSurfacePolygon.End();
		}		
		
		/// <summary>
		/// Draws one point per grid node, GridSizeX*GridSizeZ of them, in the order set up by
		/// InitForPoints. A node with a DBNull in X, Y or Z is skipped, and the for clause still
		/// advances the indices.
		/// </summary>
		internal override void RenderFrameDots()
		{
			NSurfaceRenderOrderInfo info = new NSurfaceRenderOrderInfo();
			info.InitForPoints(m_RenderOrder,m_Data.GridSizeX,m_Data.GridSizeZ);
			int nX = info.nInitialX;
			int nZ = info.nInitialZ;						
			int nPointCount = m_Data.GridSizeX*m_Data.GridSizeZ;
			NSurfaceDataSeries sZ;
			
			GLVector vTemp = new GLVector();

			// Point size comes from the frame line width.
			m_Scene.Point.BeginPoints( (float) m_FrameLine.Width );
			
			for ( int nPoint=0; nPoint < nPointCount; ++nPoint, info.GetNextQuadIndices( ref nX, ref nZ ) )
			{
				sZ = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ];
				object vY = sZ.m_ValuesY.GetValueForIndex( nX );
				if ( vY == System.DBNull.Value ) continue;
				object vX = sZ.m_ValuesX.GetValueForIndex( nX );
				if ( vX == System.DBNull.Value ) continue;
				object vZ = sZ.m_ValuesZ.GetValueForIndex( nX );
				if ( vZ == System.DBNull.Value ) continue;
				
				vTemp.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vX ) );
				vTemp.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vZ ) );
				
				if ( m_bDrawFlat )
				{
					vTemp.y = m_fFlatElevation;
				}
				else
				{
					vTemp.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vY ) );
				}

				// With a palette frame, each point takes the color of its data Y, smooth or exact
				// per m_bSmoothPalette, even on a flat surface. Otherwise the current color is
				// left as it is.
				if ( m_bPaletteFrame )
				{
					if ( m_bSmoothPalette ) GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( CommonFunctions.ToDouble( vY ) ) );
					else GLSurfacePolygon.Color( m_Palette.ExactColorForValue( CommonFunctions.ToDouble( vY ) ) );
				}
				
				vTemp.RenderVertex();
			}
			
			m_Scene.Point.EndPoints();
		}

		/// <summary>
		/// Draws each cell as two triangles and tags both with the cell's index through
		/// SetEventSink. This walk is a plain row-major loop that does not follow m_RenderOrder.
		/// </summary>
		internal override void RenderSelectionPolygons()
		{
			NSurfacePoint pTemp;
			GLVector vTemp = new GLVector();

			// Cell counts are one less than the grid sizes: a 5 by 4 grid has 4 by 3 cells.
			int nCellCountX    = m_Data.GridSizeX - 1;
			int nCellCountZ    = m_Data.GridSizeZ - 1;
			int nIndex, nZ, nX;
			NSurfaceDataSeries sA,sB;
			
			for ( nZ = 0; nZ < nCellCountZ; ++nZ )
			{
				sA = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ];
				sB = (NSurfaceDataSeries) m_Data.m_arrSeries[nZ+1];
				for ( nX = 0; nX < nCellCountX; ++nX )
				{
					object vAY = sA.m_ValuesY.GetValueForIndex( nX );
					if ( vAY == System.DBNull.Value ) continue;
					object vBY = sA.m_ValuesY.GetValueForIndex( nX+1 );
					if ( vBY == System.DBNull.Value ) continue;
					object vCY = sB.m_ValuesY.GetValueForIndex( nX+1 );
					if ( vCY == System.DBNull.Value ) continue;
					object vDY = sB.m_ValuesY.GetValueForIndex( nX );
					if ( vDY == System.DBNull.Value ) continue;
					object vAX = sA.m_ValuesX.GetValueForIndex( nX );
					if ( vAX == System.DBNull.Value ) continue;
					object vBX = sA.m_ValuesX.GetValueForIndex( nX+1 );
					if ( vBX == System.DBNull.Value ) continue;
					object vCX = sB.m_ValuesX.GetValueForIndex( nX+1 );
					if ( vCX == System.DBNull.Value ) continue;
					object vDX = sB.m_ValuesX.GetValueForIndex( nX );
					if ( vDX == System.DBNull.Value ) continue;
					object vAZ = sA.m_ValuesZ.GetValueForIndex( nX );
					if ( vAZ == System.DBNull.Value ) continue;
					object vBZ = sA.m_ValuesZ.GetValueForIndex( nX+1 );
					if ( vBZ == System.DBNull.Value ) continue;
					object vCZ = sB.m_ValuesZ.GetValueForIndex( nX+1 );
					if ( vCZ == System.DBNull.Value ) continue;
					object vDZ = sB.m_ValuesZ.GetValueForIndex( nX );
					if ( vDZ == System.DBNull.Value ) continue;
					
					m_ZoneTriangle.pA.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAX ) );
					m_ZoneTriangle.pB.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBX ) );
					m_ZoneTriangle.pC.m_vec.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDX ) );
					vTemp.x = m_HorizontalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCX ) );
					m_ZoneTriangle.pA.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAZ ) );
					m_ZoneTriangle.pB.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBZ ) );
					m_ZoneTriangle.pC.m_vec.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDZ ) );
					vTemp.z = m_DepthAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCZ ) );
					if ( m_bDrawFlat )
					{
						vTemp.y = m_fFlatElevation;
						m_ZoneTriangle.pA.m_vec.y = m_fFlatElevation;
						m_ZoneTriangle.pB.m_vec.y = m_fFlatElevation;
						m_ZoneTriangle.pC.m_vec.y = m_fFlatElevation;
					}
					else
					{
						m_ZoneTriangle.pA.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vAY ) );
						m_ZoneTriangle.pB.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vBY ) );
						m_ZoneTriangle.pC.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vDY ) );
						vTemp.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( vCY ) );
					}
					
					// Row-major cell number, matching how GetFormattedString splits its index:
					// with 4 cells per row, nZ 2 and nX 1 give 9. Skipped cells still use up their
					// number, so indices stay tied to grid position. It is set before both
					// triangles, so they share it.
					nIndex = nZ*nCellCountX+nX;
					m_Scene.SetEventSink(m_Interactivity, nIndex);					
					
					m_ZoneTriangle.pA.m_dValue = CommonFunctions.ToDouble( vAY );
					m_ZoneTriangle.pB.m_dValue = CommonFunctions.ToDouble( vBY );
					m_ZoneTriangle.pC.m_dValue = CommonFunctions.ToDouble( vDY );
				
					// Each triangle is sent as its own three-vertex fan.
					GLSurfacePolygon.BeginFan();
					m_ZoneTriangle.pA.m_vec.RenderVertex();
					m_ZoneTriangle.pB.m_vec.RenderVertex();
					m_ZoneTriangle.pC.m_vec.RenderVertex();
					GLSurfacePolygon.End();
					
					pTemp = m_ZoneTriangle.pA; m_ZoneTriangle.pA = m_ZoneTriangle.pB; m_ZoneTriangle.pB = pTemp;
					pTemp.m_dValue = CommonFunctions.ToDouble( vCY );
					pTemp.m_vec = vTemp;
					
					GLSurfacePolygon.BeginFan();
					m_ZoneTriangle.pA.m_vec.RenderVertex();
					m_ZoneTriangle.pB.m_vec.RenderVertex();
					m_ZoneTriangle.pC.m_vec.RenderVertex();
					GLSurfacePolygon.End();
				}
			}
		}

		internal override bool HasNoSegments() {return m_Data.HasNoSegments();}

		/// <summary>
		/// Cells per row, which GetFormattedString uses to split an index; GridSizeX 5 gives 4.
		/// </summary>
		internal override int GetCellCountX()
		{
			return m_Data.GridSizeX - 1;
		}
		/// <summary>
		/// Builds texture generation planes over the data's X and Z extent from the cached minima
		/// and maxima, so a min/max or count override must have run since the data changed. The
		/// three points lie at y 0: P1 is the minimum corner, P2 moves along Z and P3 along X.
		/// Nothing is set when the scene has no current texture.
		/// </summary>
		internal override void SetTexturePlane()
		{
			float fMinX,fMaxX,fMinZ,fMaxZ;
			fMinX = m_HorizontalAxis.GetValueCoordinate(m_dDataMinX);
			fMaxX = m_HorizontalAxis.GetValueCoordinate(m_dDataMaxX);
			fMinZ = m_DepthAxis.GetValueCoordinate(m_dDataMinZ);
			fMaxZ = m_DepthAxis.GetValueCoordinate(m_dDataMaxZ);
			
			GLVector vP1 = new GLVector(fMinX,0.0f,fMinZ);
			GLVector vP2 = new GLVector(fMinX,0.0f,fMaxZ);
			GLVector vP3 = new GLVector(fMaxX,0.0f,fMinZ);

			if ( m_Scene.CurrentTexture != null )
				m_Scene.CurrentTexture.SetTextureGenerationPlanes(ref vP1,ref vP2,ref vP3);

		}
		#endregion
	}
}
