/*
 * Holds a rectangular grid of surface samples as a list of NSurfaceDataSeries rows, one row per Z
 * index. Each row carries parallel Y (elevation), X and Z value series, addressed by the X index.
 * The grid gets its shape in one of two ways: SetGridSize resizes it in place, and SetDataSeries
 * rebuilds the rows from consecutive triples of data series. The accessors read and write single
 * cells by (indexX, indexZ), and the GetMin/GetMax methods scan every row for the extent of each
 * coordinate.
 */
namespace Xceed.Chart.Core
{
	using System;
	using System.Collections;
    using System.ComponentModel;

    [Serializable]
    public sealed class MeshSurfaceData : ICloneable
    {
        /// <summary>
        /// Width of the grid along X. The Z size is not stored separately; it is the row count of
        /// m_arrSeries.
        /// </summary>
        private int m_nSizeX;
		/// <summary>
		/// Rows of the grid, each an NSurfaceDataSeries. A row's position in this list is the Z
		/// index used by every accessor.
		/// </summary>
		internal ArrayList m_arrSeries;

        [EditorBrowsable( EditorBrowsableState.Never )]
            public MeshSurfaceData()
        {
            m_nSizeX = 0;
			m_arrSeries = new ArrayList();
		}

        /// <summary>
        /// Copies the grid through ReflectorReplicator and casts the result back to
        /// MeshSurfaceData.
        /// </summary>
        public object Clone()
        {
            Xceed.Chart.Utilities.ReflectorReplicator replicator = new Xceed.Chart.Utilities.ReflectorReplicator();
            MeshSurfaceData t = ( MeshSurfaceData ) replicator.Replicate( this );
            return t;
        }

        /// <summary>
        /// indexZ picks the row first, so an indexZ outside 0..GridSizeZ-1 makes the ArrayList
        /// indexer throw ArgumentOutOfRangeException before indexX is ever used.
        /// </summary>
        public void SetValueY( int indexX, int indexZ, object elevation )
		{
			NSurfaceDataSeries ds = ( NSurfaceDataSeries ) m_arrSeries[ indexZ ];
			ds.m_ValuesY[ indexX ] = elevation;
		}

		public void SetValueX( int indexX, int indexZ, object customXPos )
		{
			NSurfaceDataSeries ds = ( NSurfaceDataSeries ) m_arrSeries[ indexZ ];
			ds.m_ValuesX[ indexX ] = customXPos;
		}

		public void SetValueZ( int indexX, int indexZ, object customZPos )
		{
			NSurfaceDataSeries ds = ( NSurfaceDataSeries ) m_arrSeries[ indexZ ];
			ds.m_ValuesZ[ indexX ] = customZPos;
		}

		/// <summary>
		/// Writes all three coordinates of one cell at once, using the same row-then-position
		/// lookup as the single-value setters.
		/// </summary>
		public void SetValue( int indexX, int indexZ, object elevation, object positionX, object positionZ )
		{
			NSurfaceDataSeries ds = ( NSurfaceDataSeries ) m_arrSeries[ indexZ ];
			ds.m_ValuesY[ indexX ] = elevation;
			ds.m_ValuesX[ indexX ] = positionX;
			ds.m_ValuesZ[ indexX ] = positionZ;
		}

		public object GetValueY( int indexX, int indexZ )
		{
			NSurfaceDataSeries ds = ( NSurfaceDataSeries ) m_arrSeries[ indexZ ];
			return ds.m_ValuesY[ indexX ];
		}

		public object GetValueX( int indexX, int indexZ )
		{
			NSurfaceDataSeries ds = ( NSurfaceDataSeries ) m_arrSeries[ indexZ ];
			return ds.m_ValuesX[ indexX ];
		}

		public object GetValueZ( int indexX, int indexZ )
		{
			NSurfaceDataSeries ds = ( NSurfaceDataSeries ) m_arrSeries[ indexZ ];
			return ds.m_ValuesZ[ indexX ];
		}

		/// <summary>
		/// Negative sizes are clamped to zero. When the new Z size is smaller, the trailing rows
		/// are dropped; otherwise rows are appended until the count matches. Either way, every
		/// remaining row is then resized to sizeX. For example, with 2 rows, SetGridSize(4, 5)
		/// appends rows built with 2, 3 and 4, and all five rows get SetSize(4).
		/// </summary>
		public void SetGridSize( int sizeX, int sizeZ )
		{
			sizeX = Math.Max( 0, sizeX );
			sizeZ = Math.Max( 0, sizeZ );

			m_nSizeX = sizeX;
			if ( sizeZ < m_arrSeries.Count )
			{
				//shrink
				m_arrSeries.RemoveRange( sizeZ, m_arrSeries.Count - sizeZ );
				foreach( NSurfaceDataSeries ds in m_arrSeries )
				{
					ds.SetSize( sizeX );
				}
			}
			else
			{
				//add new items
				for( int nIndexNewZ = m_arrSeries.Count; sizeZ > m_arrSeries.Count ; ++nIndexNewZ )
				{
					m_arrSeries.Add( new NSurfaceDataSeries( nIndexNewZ ) );
				}
				foreach( NSurfaceDataSeries ds in m_arrSeries )
				{
					ds.SetSize( sizeX );
				}
			}
		}

		public int GridSizeX
		{
			get
			{
				return m_nSizeX;
			}
		}

		public int GridSizeZ
		{
			get
			{
				return m_arrSeries.Count;
			}
		}

        /// <summary>
        /// Empties the grid, so both GridSizeX and GridSizeZ become zero.
        /// </summary>
        public void Clear()
        {
            m_nSizeX = 0;
            m_arrSeries.Clear();
        }

        /// <summary>
        /// True when either dimension has at most one sample, leaving no neighbouring pair along
        /// that axis. For example, a 1 x 5 grid gives true and a 2 x 2 grid gives false.
        /// </summary>
        internal bool HasNoSegments()
        {
            return ( GridSizeX <= 1 || GridSizeZ <= 1 );
        }

		/// <summary>
		/// Fewer than three series cannot form a Y/X/Z triple, so the grid is emptied. Otherwise
		/// the collection is aligned first, the X size is taken from the first series' count, and
		/// the rows are rebuilt from consecutive triples ordered Y, X, Z. Series left over after
		/// the last full triple are ignored, so 7 series give 2 candidate rows.
		/// </summary>
		internal void SetDataSeries( DataSeriesCollection dataSeriesCollection )
		{
			if ( dataSeriesCollection.Count < 3 )
			{
				SetGridSize( 0, 0 );
			}
			else
			{
				if ( !dataSeriesCollection.IsAligned() )
					dataSeriesCollection.Align();

				m_nSizeX = ( ( DataSeries )dataSeriesCollection[ 0 ] ).Count;
				m_arrSeries.Clear();
				for( int nCount = dataSeriesCollection.Count / 3, i = 0; i < nCount ; ++i )
				{
					int offset = i * 3;
					NSurfaceDataSeries ds = new NSurfaceDataSeries();
					ds.m_ValuesY = ( DataSeries )dataSeriesCollection[ offset ];
					ds.m_ValuesX = ( DataSeries )dataSeriesCollection[ offset + 1 ];
					ds.m_ValuesZ = ( DataSeries )dataSeriesCollection[ offset + 2 ];

					// A triple whose masks are not Values, XValues and ZValues in that order is
					// skipped, so GridSizeZ can end up below Count / 3 while GridSizeX still comes
					// from the first series.
					if ( ds.m_ValuesY.m_DataSeriesMask != DataSeriesMask.Values )
						continue;
					if ( ds.m_ValuesX.m_DataSeriesMask != DataSeriesMask.XValues )
						continue;
					if ( ds.m_ValuesZ.m_DataSeriesMask != DataSeriesMask.ZValues )
						continue;

					m_arrSeries.Add( ds );
				}
			}
		}

		/// <summary>
		/// Smallest Y across all rows. Rows whose minimum is DBNull are skipped, the first real
		/// minimum seeds the result, and 0 is returned when no row supplies one. GetMaxY and the X
		/// and Z variants below follow the same pattern on their own value series.
		/// </summary>
		internal double GetMinY()
		{
			double nRetVal = 0;
			double val;
			object tmp;
			bool bFirst = true;
			foreach( NSurfaceDataSeries ds in m_arrSeries )
			{
				tmp = ds.m_ValuesY.GetMinValueDbl();
				if ( tmp == System.DBNull.Value )
					continue;
				val = Xceed.Chart.Utilities.CommonFunctions.ToDouble( tmp );
				if ( bFirst )
				{
					nRetVal = val;
					bFirst = false;
				}
				else if ( val < nRetVal )
					nRetVal = val;
			}
			if ( bFirst )
				return 0;
			
			return nRetVal;
		}

		internal double GetMaxY()
		{
			double nRetVal = 0;
			double val;
			object tmp;
			bool bFirst = true;
			foreach( NSurfaceDataSeries ds in m_arrSeries )
			{
				tmp = ds.m_ValuesY.GetMaxValueDbl();
				if ( tmp == System.DBNull.Value )
					continue;
				val = Xceed.Chart.Utilities.CommonFunctions.ToDouble( tmp );
				if ( bFirst )
				{
					nRetVal = val;
					bFirst = false;
				}
				else if ( val > nRetVal )
					nRetVal = val;
			}
			if ( bFirst )
				return 0;
			
			return nRetVal;
		}

		internal double GetMinX()
		{
			double nRetVal = 0;
			double val;
			object tmp;
			bool bFirst = true;
			foreach( NSurfaceDataSeries ds in m_arrSeries )
			{
				tmp = ds.m_ValuesX.GetMinValueDbl();
				if ( tmp == System.DBNull.Value )
					continue;
				val = Xceed.Chart.Utilities.CommonFunctions.ToDouble( tmp );
				if ( bFirst )
				{
					nRetVal = val;
					bFirst = false;
				}
				else if ( val < nRetVal )
					nRetVal = val;
			}
			if ( bFirst )
				return 0;
			
			return nRetVal;
		}

		internal double GetMaxX()
		{
			double nRetVal = 0;
			double val;
			object tmp;
			bool bFirst = true;
			foreach( NSurfaceDataSeries ds in m_arrSeries )
			{
				tmp = ds.m_ValuesX.GetMaxValueDbl();
				if ( tmp == System.DBNull.Value )
					continue;
				val = Xceed.Chart.Utilities.CommonFunctions.ToDouble( tmp );
				if ( bFirst )
				{
					nRetVal = val;
					bFirst = false;
				}
				else if ( val > nRetVal )
					nRetVal = val;
			}
			if ( bFirst )
				return 0;
			
			return nRetVal;
		}

		internal double GetMinZ()
		{
			double nRetVal = 0;
			double val;
			object tmp;
			bool bFirst = true;
			foreach( NSurfaceDataSeries ds in m_arrSeries )
			{
				tmp = ds.m_ValuesZ.GetMinValueDbl();
				if ( tmp == System.DBNull.Value )
					continue;
				val = Xceed.Chart.Utilities.CommonFunctions.ToDouble( tmp );
				if ( bFirst )
				{
					nRetVal = val;
					bFirst = false;
				}
				else if ( val < nRetVal )
					nRetVal = val;
			}
			if ( bFirst )
				return 0;
			
			return nRetVal;
		}

		internal double GetMaxZ()
		{
			double nRetVal = 0;
			double val;
			object tmp;
			bool bFirst = true;
			foreach( NSurfaceDataSeries ds in m_arrSeries )
			{
				tmp = ds.m_ValuesZ.GetMaxValueDbl();
				if ( tmp == System.DBNull.Value )
					continue;
				val = Xceed.Chart.Utilities.CommonFunctions.ToDouble( tmp );
				if ( bFirst )
				{
					nRetVal = val;
					bFirst = false;
				}
				else if ( val > nRetVal )
					nRetVal = val;
			}
			if ( bFirst )
				return 0;
			
			return nRetVal;
		}
	}
}
