/*
 * Draws a surface series stored as a regular grid of values and reports its data ranges to the
 * chart axes. GridSurfaceData holds one DataSeries per depth row, and each row is indexed by X
 * position. The fill, frame, dot and selection passes all walk the grid's cells and split each
 * cell into two triangles through the shared m_ZoneTriangle from the base class. InitRenderCache
 * must run before any render pass, because the passes offset every depth coordinate by the cached
 * series index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	#region GridLineSurfaceSeries  class
	[Serializable()]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public sealed class GridSurfaceSeries:SurfaceSeriesBase
	{
		#region Data  property
		/// <summary>
		/// Exposes the grid storage read-only; callers change the grid through this object, not by
		/// replacing it.
		/// </summary>
		[Description( "Provides access to the GridSurfaceData object controlling the surface data storage." ),
		Category( "Data Series" )]
		public GridSurfaceData Data
		{
			get
			{
				return m_Data;
			}
		}
		#endregion

		#region Members
		/// <summary>
		/// Created in the constructor and never reassigned here, so it is never null after
		/// construction.
		/// </summary>
		internal	GridSurfaceData	m_Data;
		/// <summary>
		/// First depth-axis slot of this series. It is filled by InitRenderCache and, being
		/// NonSerialized, is zero after deserialization until that call.
		/// </summary>
		[NonSerialized]
		private int	m_nSeriesIndex;
		#endregion

		#region Constructor
		[EditorBrowsable( EditorBrowsableState.Never )]
		public GridSurfaceSeries()
		{
			m_Data = new GridSurfaceData();
		}
		#endregion


		#region	GetDataSeries( included, excluded ) implementation
		/// <summary>
		/// The grid rows are reported only when the Values mask is included; otherwise the
		/// collection comes back empty. No other mask adds anything.
		/// </summary>
		public override DataSeriesCollection GetDataSeries( DataSeriesMask included, DataSeriesMask excluded, bool forceAlign )
		{
			DataSeriesCollection	list		= new DataSeriesCollection();

			if ( IsDataSeriesIncluded( included, excluded, DataSeriesMask.Values ) == false )
				return list;

			foreach ( DataSeries dataSeries in m_Data.m_arrSeries )
				list.Add( dataSeries );

			return list;
		}


		#endregion

		#region SerieType implementation

		internal override string	GetSeriesTypeStr()
		{
			return "Grid Surface";
		}	

		internal override SeriesType GetSeriesType()
		{
			return SeriesType.GridSurface;
		}	

		#endregion

		#region Axis Min/Max Value

		/// <summary>
		/// Returns the minimum or maximum value for given dimension type in grid depending
		/// on the flat draw option.
		/// </summary>
		internal override object GetMinValue( DimensionType	DimType, int nAxisId )
		{
			// X starts at grid column 0, Y at the data minimum, and Z at this series' first depth
			// slot.
			switch( DimType )
			{
				case DimensionType.XDimension:
					return 0d;

				case DimensionType.YDimension:
					m_dDataMinY = m_Data.GetMinY();
					// A flat surface drawn at a custom position below the data extends the range
					// down to that position. For example, data minimum 5 with a flat position of 2
					// returns 2. This also caches m_dDataMinY for later use.
					if ( m_bDrawFlat && m_PositionMode == SurfacePositionMode.CustomValue && m_dPositionValue < m_dDataMinY )
					{
						return m_dPositionValue;
					}
					return m_dDataMinY;

				case DimensionType.ZDimension:
					return this.GetSeriesIndex();

				default:
					return 0d;
			}
		}
		
		//-----------------------------------------------
		internal override object GetMaxValue( DimensionType DimType, int nAxisId )
		{
			double	dTemp;
			switch( DimType )
			{
				case DimensionType.XDimension:
					// The largest column index is GridSizeX − 1. An empty grid yields 0 rather
					// than −1.
					dTemp = GetCategoriesCount();
					return dTemp == 0? 0 : dTemp - 1;

				case DimensionType.YDimension:
					m_dDataMaxY = m_Data.GetMaxY();
					if ( m_bDrawFlat && m_PositionMode == SurfacePositionMode.CustomValue && m_dPositionValue > m_dDataMaxY )
					{
						return m_dPositionValue;
					}
					return m_dDataMaxY;

				case DimensionType.ZDimension:
					// For example, series index 3 with GridSizeZ 4 gives Z from 3 to 6. A hidden
					// series has span 0, so the maximum falls back to index − 1.
					dTemp = this.GetSeriesIndex() + this.GetSeriesSpan();
					return dTemp == 0? 0 : dTemp - 1;

				default:
					return 0;
			}
		}

		internal override int GetCategoriesCount()
		{
			return m_Data.GridSizeX;
		}

		internal override int GetLevelsCount()
		{
			// Refreshes the cached Y extremes so that the base level calculation sees current
			// data.
			m_dDataMinY = m_Data.GetMinY();
			m_dDataMaxY = m_Data.GetMaxY();
			return base.GetLevelsCount();
		}
		
		internal override int GetSeriesSpan()
		{
			// A hidden series claims no depth slots, which shifts the Z maximum reported by
			// GetMaxValue.
			if ( !m_bVisible )
				return 0;
			return m_Data.GridSizeZ;
		}


		#endregion

		/// Returns the string to the label.
		internal override string GetFormattedString( int index, string sFormatString )
		{
			if (sFormatString == null)
				return string.Empty;

			string	formatString	= sFormatString;

			// Cell index is row-major over cells, not grid points. With GridSizeX 5 there are 4
			// cells per row, so index 9 gives xpos 1 and zpos 2. The value shown is the grid point
			// at the cell's near-left corner.
			int		xpos			= index % this.GetCellCountX();
			int		zpos			= index / this.GetCellCountX();
			double	val				= CommonFunctions.ToDouble(m_Data.GetValue( xpos, zpos ));

			// Supported placeholders are <value>, formatted with m_ValueFormat, plus the raw
			// <index>, <xindex> and <zindex>.
			ReplaceFormatCommandValue( "<value>", val, m_ValueFormat, ref formatString );
			formatString = formatString.Replace( "<index>", index.ToString() );
			formatString = formatString.Replace( "<xindex>", xpos.ToString() );
			formatString = formatString.Replace( "<zindex>", zpos.ToString() );

			return formatString;

		}
		
		internal override void SetDataSeries( DataSeriesCollection dataSeriesCollection )
		{
			m_Data.SetDataSeries( dataSeriesCollection );
		}

		#region Various Rendering Methods
		/// <summary>
		/// Renders the zone-coloured fill. Corner values are passed with each triangle so that
		/// RenderZoneFilledTriangle can colour by value.
		/// </summary>
		internal override void RenderZoneFilling()
		{
			float			fValue;
			NSurfacePoint	tp;
			DataSeries		line1, line2;
			object			valueA, valueB, valueC, valueD;

			GLVector		vB = new GLVector();
			NSurfaceRenderOrderInfo	info = new NSurfaceRenderOrderInfo();
			info.InitForSegments( m_RenderOrder, m_Data.GridSizeX, m_Data.GridSizeZ );
			int	nXPos	= info.nInitialX;
			int	nZPos	= info.nInitialZ;

			// Cells per direction are one fewer than grid points. For example, a 5 × 3 grid gives
			// 4 × 2 = 8 cells, or 16 triangles. A single row or column gives none.
			int nQuadCount = ( m_Data.GridSizeX - 1 ) * ( m_Data.GridSizeZ - 1);

			// The cell visit order comes from m_RenderOrder via info. Because GetNextQuadIndices
			// sits in the loop increment, a continue still advances to the next cell.
			for ( int i = 0; i < nQuadCount; i ++, info.GetNextQuadIndices( ref nXPos, ref nZPos ) )
			{
				line1 	= (DataSeries) m_Data.m_arrSeries[nZPos];
				line2 	= (DataSeries) m_Data.m_arrSeries[nZPos + 1];

				// A cell is skipped if any of its four corners is DBNull, which leaves a hole in
				// the surface. Corners are A (x,z), B (x+1,z), C (x+1,z+1) and D (x,z+1).
				if ( ( valueA = line1.GetValueForIndex( nXPos ) ) == DBNull.Value )
					continue;

				if ( ( valueB = line1.GetValueForIndex( nXPos + 1 ) ) == DBNull.Value ) 
					continue;

				if ( ( valueC = line2.GetValueForIndex( nXPos + 1 ) ) == DBNull.Value )
					continue;

				if ( ( valueD = line2.GetValueForIndex( nXPos ) ) == DBNull.Value )
					continue;

				fValue = m_HorizontalAxis.GetValueCoordinate( nXPos );
				vB.x = m_HorizontalAxis.GetValueCoordinate( nXPos + 1);
				m_ZoneTriangle.pA.m_vec.x = fValue;
				m_ZoneTriangle.pB.m_vec.x = vB.x;
				m_ZoneTriangle.pC.m_vec.x = fValue;

				// Rows are placed on the depth axis starting at this series' slot, so several
				// series can stack along depth.
				fValue = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + nZPos );
				vB.z = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + nZPos + 1);
				m_ZoneTriangle.pA.m_vec.z = fValue;
				m_ZoneTriangle.pB.m_vec.z = fValue;
				m_ZoneTriangle.pC.m_vec.z = vB.z;

				// Flat mode ignores the data heights and puts every vertex at m_fFlatElevation.
				// The values are still kept for colouring.
				if (m_bDrawFlat)
				{
					vB.y = m_fFlatElevation;
					m_ZoneTriangle.pA.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pB.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pC.m_vec.y = m_fFlatElevation;
				}
				else
				{
					m_ZoneTriangle.pA.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueA ) );
					m_ZoneTriangle.pB.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueB ) );
					m_ZoneTriangle.pC.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueD ) );
					vB.y    = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueC ) );
				}

				// The first triangle is A, B, D. vB meanwhile holds the position of corner C.
				m_ZoneTriangle.pA.m_dValue = CommonFunctions.ToDouble( valueA );
				m_ZoneTriangle.pB.m_dValue = CommonFunctions.ToDouble( valueB );
				m_ZoneTriangle.pC.m_dValue = CommonFunctions.ToDouble( valueD );

				this.RenderZoneFilledTriangle();

				// pA and pB are swapped, and tp, the point now in pB, takes corner C's position
				// and value. The second triangle is therefore B, C, D, which closes the cell.
				tp 							= m_ZoneTriangle.pA;
				m_ZoneTriangle.pA 			= m_ZoneTriangle.pB;
				m_ZoneTriangle.pB 			= tp;

				tp.m_dValue				= CommonFunctions.ToDouble( valueC );
				tp.m_vec 					= vB;

				this.RenderZoneFilledTriangle();
			}
		}

		//-----------------------------------------------
		internal override void RenderUniformFilling()
		{
			float			fValue;
			NSurfacePoint	tp;
			DataSeries		line1, line2;
			object			valueA, valueB, valueC, valueD;

			GLVector		vB = new GLVector();
			NSurfaceRenderOrderInfo	info = new NSurfaceRenderOrderInfo();
			info.InitForSegments( m_RenderOrder, m_Data.GridSizeX, m_Data.GridSizeZ );
			int	nXPos	= info.nInitialX;
			int	nZPos	= info.nInitialZ;


			int nQuadCount = ( m_Data.GridSizeX - 1 ) * ( m_Data.GridSizeZ - 1);
			// All cell triangles go into one triangle batch that is closed by End after the loop.
			GLSurfacePolygon.BeginTriangles( );			

			for ( int i = 0; i < nQuadCount; i ++, info.GetNextQuadIndices( ref nXPos, ref nZPos ) )
			{
				line1 	= (DataSeries) m_Data.m_arrSeries[nZPos];
				line2 	= (DataSeries) m_Data.m_arrSeries[nZPos + 1];

				if ( ( valueA = line1.GetValueForIndex( nXPos ) ) == DBNull.Value )
					continue;

				if ( ( valueB = line1.GetValueForIndex( nXPos + 1 ) ) == DBNull.Value ) 
					continue;

				if ( ( valueC = line2.GetValueForIndex( nXPos + 1 ) ) == DBNull.Value )
					continue;

				if ( ( valueD = line2.GetValueForIndex( nXPos ) ) == DBNull.Value )
					continue;

				fValue = m_HorizontalAxis.GetValueCoordinate( nXPos );
				vB.x = m_HorizontalAxis.GetValueCoordinate( nXPos + 1);
				m_ZoneTriangle.pA.m_vec.x = fValue;
				m_ZoneTriangle.pB.m_vec.x = vB.x;
				m_ZoneTriangle.pC.m_vec.x = fValue;

				fValue = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + nZPos );
				vB.z = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + nZPos + 1);
				m_ZoneTriangle.pA.m_vec.z = fValue;
				m_ZoneTriangle.pB.m_vec.z = fValue;
				m_ZoneTriangle.pC.m_vec.z = vB.z;

				if (m_bDrawFlat)
				{
					vB.y = m_fFlatElevation;
					m_ZoneTriangle.pA.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pB.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pC.m_vec.y = m_fFlatElevation;
				}
				else
				{
					m_ZoneTriangle.pA.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueA ) );
					m_ZoneTriangle.pB.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueB ) );
					m_ZoneTriangle.pC.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueD ) );
					vB.y    = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueC ) );
				}

				// Uniform filling uses one colour, so this pass sets no per-vertex values.
				m_ZoneTriangle.RenderUniformFilledTriangle();

				tp 			= m_ZoneTriangle.pA;
				m_ZoneTriangle.pA 	= m_ZoneTriangle.pB;
				m_ZoneTriangle.pB 	= tp;

				tp.m_vec 	= vB;

				m_ZoneTriangle.RenderUniformFilledTriangle();
			}
			GLSurfacePolygon.End();
		}
		
		//-----------------------------------------------
		internal override void RenderFrameMeshContour()
		{
			float			fValue;
			NSurfacePoint	tp;
			DataSeries		line1, line2;
			object			valueA, valueB, valueC, valueD;

			// Contour and MeshContour draw zone contour lines, while Mesh and MeshContour draw
			// every grid line. Each pass still draws the outer border.
			bool			bLine = m_FrameStyle == SurfaceFrameStyle.Contour || 
									m_FrameStyle == SurfaceFrameStyle.MeshContour;
			bool			bMesh = m_FrameStyle == SurfaceFrameStyle.Mesh || 
									m_FrameStyle == SurfaceFrameStyle.MeshContour;

			GLVector		vB = new GLVector();
			NSurfaceRenderOrderInfo	info = new NSurfaceRenderOrderInfo();
			info.InitForSegments( m_RenderOrder, m_Data.GridSizeX, m_Data.GridSizeZ );
			int	nXPos	= info.nInitialX;
			int	nZPos	= info.nInitialZ;

			int nQuadCount = ( m_Data.GridSizeX - 1 ) * ( m_Data.GridSizeZ - 1);

			// Index of the last cell column and last cell row, used to detect the far edges of the
			// grid.
			int h = m_Data.GridSizeX - 2;
			int v = m_Data.GridSizeZ - 2;

			m_Scene.SurfacePolygon.BeginLines();			

			for ( int i = 0; i < nQuadCount; i ++, info.GetNextQuadIndices( ref nXPos, ref nZPos ) )
			{
				line1 	= (DataSeries) m_Data.m_arrSeries[nZPos];
				line2 	= (DataSeries) m_Data.m_arrSeries[nZPos + 1];

				if ( ( valueA = line1.GetValueForIndex( nXPos ) ) == DBNull.Value )
					continue;

				if ( ( valueB = line1.GetValueForIndex( nXPos + 1 ) ) == DBNull.Value ) 
					continue;

				if ( ( valueC = line2.GetValueForIndex( nXPos + 1 ) ) == DBNull.Value )
					continue;

				if ( ( valueD = line2.GetValueForIndex( nXPos ) ) == DBNull.Value )
					continue;

				fValue = m_HorizontalAxis.GetValueCoordinate( nXPos );
				vB.x = m_HorizontalAxis.GetValueCoordinate( nXPos + 1);
				m_ZoneTriangle.pA.m_vec.x = fValue;
				m_ZoneTriangle.pB.m_vec.x = vB.x;
				m_ZoneTriangle.pC.m_vec.x = fValue;

				fValue = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + nZPos );
				vB.z = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + nZPos + 1);
				m_ZoneTriangle.pA.m_vec.z = fValue;
				m_ZoneTriangle.pB.m_vec.z = fValue;
				m_ZoneTriangle.pC.m_vec.z = vB.z;

				if (m_bDrawFlat)
				{
					vB.y = m_fFlatElevation;
					m_ZoneTriangle.pA.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pB.m_vec.y = m_fFlatElevation;
					m_ZoneTriangle.pC.m_vec.y = m_fFlatElevation;
				}
				else
				{
					m_ZoneTriangle.pA.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueA ) );
					m_ZoneTriangle.pB.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueB ) );
					m_ZoneTriangle.pC.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueD ) );
					vB.y    = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueC ) );
				}

				m_ZoneTriangle.pA.m_dValue = CommonFunctions.ToDouble( valueA );
				m_ZoneTriangle.pB.m_dValue = CommonFunctions.ToDouble( valueB );
				m_ZoneTriangle.pC.m_dValue = CommonFunctions.ToDouble( valueD );

				if ( bLine )
					this.RenderZoneFramedTriangle();

				// Every cell contributes its left edge (D–A) and front edge (A–B), so interior
				// mesh lines are drawn once. Without mesh mode, only those on the grid's left and
				// front borders are drawn.
				if ( bMesh || nXPos == 0 )
					this.RenderMeshLine( m_ZoneTriangle.pC, m_ZoneTriangle.pA );
				if ( bMesh || nZPos == 0 )
					this.RenderMeshLine( m_ZoneTriangle.pA, m_ZoneTriangle.pB );

				tp 							= m_ZoneTriangle.pA;
				m_ZoneTriangle.pA 			= m_ZoneTriangle.pB;
				m_ZoneTriangle.pB 			= tp;
				
				tp.m_dValue				= CommonFunctions.ToDouble( valueC );
				tp.m_vec 					= vB;

				if ( bLine )
					this.RenderZoneFramedTriangle();

				// After the swap, pA–pB is the cell's right edge (B–C) and pB–pC its back edge
				// (C–D). These are drawn only on the last column and last row to complete the
				// border.
				if ( nXPos == h )
					this.RenderMeshLine( m_ZoneTriangle.pA, m_ZoneTriangle.pB );
				if ( nZPos == v )
					this.RenderMeshLine( m_ZoneTriangle.pB, m_ZoneTriangle.pC );
			}

			GLSurfacePolygon.End();
		}
		
		//-----------------------------------------------
		internal override void RenderFrameDots()
		{
			NSurfaceRenderOrderInfo info = new NSurfaceRenderOrderInfo();
			info.InitForPoints( m_RenderOrder, m_Data.GridSizeX, m_Data.GridSizeZ );
			int	nXPos	= info.nInitialX;
			int	nZPos	= info.nInitialZ;

			// Dots are drawn per grid point, not per cell, so the count is GridSizeX × GridSizeZ
			// and the order comes from InitForPoints.
			int nQuadCount = ( m_Data.GridSizeX ) * ( m_Data.GridSizeZ );

			object		value;
			DataSeries	line;

			GLVector	v = new GLVector();

			m_Scene.Point.BeginPoints( (float) m_FrameLine.Width );

			for ( int i = 0; i < nQuadCount; i ++, info.GetNextQuadIndices( ref nXPos, ref nZPos ) )
			{
				line = (DataSeries) m_Data.m_arrSeries[nZPos];
				if ( ( value = line.GetValueForIndex( nXPos ) ) == DBNull.Value )
					continue;

				v.x = m_HorizontalAxis.GetValueCoordinate( nXPos );
				v.z = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + nZPos );

				if (m_bDrawFlat)
				{
					v.y = m_fFlatElevation;
				}
				else
				{
					v.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( value ) );
				}	

				// With a palette frame, each dot takes the palette colour for its own value,
				// either blended or taken from the exact band.
				if ( m_bPaletteFrame )
				{
					if (m_bSmoothPalette)
					{
						GLSurfacePolygon.Color( this.m_Palette.SmoothColorForValue( CommonFunctions.ToDouble( value ) ) );
					}
					else
					{
						GLSurfacePolygon.Color( this.m_Palette.ExactColorForValue( CommonFunctions.ToDouble( value ) ) );
					}
				}		

				v.RenderVertex();	
			}

			m_Scene.Point.EndPoints( );
		}
		
		//-----------------------------------------------
		internal override void RenderSelectionPolygons()
		{
			int				nIndex;
			float			fValue;
			NSurfacePoint	tp;
			DataSeries		line1, line2;
			object			valueA, valueB, valueC, valueD;

			GLVector		vB = new GLVector();

			// Selection ignores render order and walks cells row by row. This keeps each cell's
			// event index predictable.
			int h = m_Data.GridSizeX - 1;
			int v = m_Data.GridSizeZ - 1;

			for ( int i = 0; i < v; i ++ )
			{
				line1 = (DataSeries) m_Data.m_arrSeries[i];
				line2 = (DataSeries) m_Data.m_arrSeries[i + 1];

				for(int j = 0; j < h; j ++)
				{
					if ( ( valueA = line1.GetValueForIndex( j ) ) == DBNull.Value )
						continue;

					if ( ( valueB = line1.GetValueForIndex( j + 1 ) ) == DBNull.Value )
						continue;

					if ( ( valueC = line2.GetValueForIndex( j + 1 ) ) == DBNull.Value )
						continue;

					if ( ( valueD = line2.GetValueForIndex( j ) ) == DBNull.Value )
						continue;

					fValue = m_HorizontalAxis.GetValueCoordinate( j );
					vB.x = m_HorizontalAxis.GetValueCoordinate( j + 1);
					m_ZoneTriangle.pA.m_vec.x = fValue;
					m_ZoneTriangle.pB.m_vec.x = vB.x;
					m_ZoneTriangle.pC.m_vec.x = fValue;

					fValue = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + i );
					vB.z = m_DepthAxis.GetValueCoordinate( m_nSeriesIndex + i + 1);
					m_ZoneTriangle.pA.m_vec.z = fValue;
					m_ZoneTriangle.pB.m_vec.z = fValue;
					m_ZoneTriangle.pC.m_vec.z = vB.z;

					if (m_bDrawFlat)
					{
						vB.y = m_fFlatElevation;
						m_ZoneTriangle.pA.m_vec.y = m_fFlatElevation;
						m_ZoneTriangle.pB.m_vec.y = m_fFlatElevation;
						m_ZoneTriangle.pC.m_vec.y = m_fFlatElevation;
					}
					else
					{
						m_ZoneTriangle.pA.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueA ) );
						m_ZoneTriangle.pB.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueB ) );
						m_ZoneTriangle.pC.m_vec.y = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueD ) );
						vB.y    = m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( valueC ) );
					}

					// Matches the index decomposed by GetFormattedString. For example, with
					// GridSizeX 5 (h 4), row 2 column 1 gives 9.
					nIndex = i*(h) + j;
					m_Scene.SetEventSink( m_Interactivity, nIndex );

					m_ZoneTriangle.pA.m_dValue = CommonFunctions.ToDouble( valueA );
					m_ZoneTriangle.pB.m_dValue = CommonFunctions.ToDouble( valueB );
					m_ZoneTriangle.pC.m_dValue = CommonFunctions.ToDouble( valueD );

					// Each triangle is emitted as its own fan after the event sink is set, so both
					// triangles of a cell report the same index.
					GLSurfacePolygon.BeginFan();
					m_ZoneTriangle.pA.m_vec.RenderVertex();
					m_ZoneTriangle.pB.m_vec.RenderVertex();
					m_ZoneTriangle.pC.m_vec.RenderVertex();
					GLSurfacePolygon.End();

					tp 			= m_ZoneTriangle.pA;
					m_ZoneTriangle.pA 	= m_ZoneTriangle.pB;
					m_ZoneTriangle.pB 	= tp;
					tp.m_dValue	= CommonFunctions.ToDouble( valueC );
					tp.m_vec 	= vB;

					GLSurfacePolygon.BeginFan();
					m_ZoneTriangle.pA.m_vec.RenderVertex();
					m_ZoneTriangle.pB.m_vec.RenderVertex();
					m_ZoneTriangle.pC.m_vec.RenderVertex();
					GLSurfacePolygon.End();
				}
			}
		}

		#endregion

		#region Various Test Methods
		internal override bool HasNoSegments()
		{
			return m_Data.HasNoSegments();
		}
		
		//-----------------------------------------------
		internal override int GetCellCountX()
		{
			return m_Data.GridSizeX - 1;
		}

		internal override void SetTexturePlane()
		{
			double	dStart	= 0, dEnd	= 0;
			
			// Texture mapping needs the X and Z data ranges; if either cannot be resolved, the
			// texture planes are left unchanged.
			bool bOk	= this.GetMinMaxValueDbl( DimensionType.XDimension, 
												m_HorizontalAxis.AxisId, 
												ref dStart, 
												ref dEnd );

			if ( !bOk )
				return;

			double	dzStart	= 0, dzEnd	= 0;

			bOk	= this.GetMinMaxValueDbl( DimensionType.ZDimension, 
											m_HorizontalAxis.AxisId, 
											ref dzStart, 
											ref dzEnd );

			if ( !bOk )
				return;


			float fStart	= m_HorizontalAxis.GetValueCoordinate( 
								CommonFunctions.ToDouble( dStart)) ;
			float fEnd	= m_HorizontalAxis.GetValueCoordinate( 
								CommonFunctions.ToDouble( dEnd ) ) ;

			float fzStart	= m_DepthAxis.GetValueCoordinate( 
								CommonFunctions.ToDouble( dzStart ) ); 
			float fzEnd	= m_DepthAxis.GetValueCoordinate( 
								CommonFunctions.ToDouble( dzEnd ) ) ;

			// The three points are the near-left corner, the far-left corner and the near-right
			// corner of the grid at y = 0. They define the X and Z directions for generating
			// texture coordinates.
			GLVector	v1	= new GLVector( fStart, 0, fzStart );
			GLVector	v2	= new GLVector( fStart, 0, fzEnd );
			GLVector	v3	= new GLVector( fEnd, 0, fzStart );

			if ( m_Scene.CurrentTexture != null )
				m_Scene.CurrentTexture.SetTextureGenerationPlanes( ref v1, ref v2, ref v3 );
		}
		#endregion

		#region InitRenderCache
		internal override void InitRenderCache()
		{
			base.InitRenderCache();
			// The series index is cached once per render, so that all render passes use the same
			// depth offset.
			m_nSeriesIndex = this.GetSeriesIndex();
		}
		#endregion
	}

	#endregion
}
