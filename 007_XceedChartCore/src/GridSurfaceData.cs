namespace Xceed.Chart.Core
{
	using System;
	using System.Collections;
	using System.ComponentModel;

	/// <summary>
	/// Surface grid held as one DataSeries of elevations per Z row; the index in a row is the X
	/// position.
	/// </summary>
	[Serializable]
	public sealed class GridSurfaceData
	{
		private int m_nSizeX;
		/// <summary>
		/// The rows (DataSeries); its count is the Z size of the grid.
		/// </summary>
		internal ArrayList m_arrSeries;

		[EditorBrowsable( EditorBrowsableState.Never )]
		public GridSurfaceData()
		{
			m_nSizeX = 0;
			m_arrSeries = new ArrayList();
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
		/// indexZ picks the row and indexX the column; an index outside the grid throws from the
		/// underlying list.
		/// </summary>
		public void SetValue( int indexX, int indexZ, object elevation )
		{
			( ( DataSeries )m_arrSeries[ indexZ ] )[ indexX ] = elevation;
		}

		public object GetValue( int indexX, int indexZ )
		{
			return ( ( DataSeries )m_arrSeries[ indexZ ] ).GetValueForIndex( indexX );
		}

		/// <summary>
		/// Resizes the grid; rows and columns are removed from the end or added with elevation 0.
		/// </summary>
		public void SetGridSize( int sizeX, int sizeZ )
		{
			sizeX = Math.Max( 0, sizeX );
			sizeZ = Math.Max( 0, sizeZ );

			m_nSizeX = sizeX;
			if( sizeZ < m_arrSeries.Count )
				m_arrSeries.RemoveRange( sizeZ, m_arrSeries.Count - sizeZ );
			while( m_arrSeries.Count < sizeZ )
				m_arrSeries.Add( new DataSeries( DataSeriesType.Double, "Y" + m_arrSeries.Count.ToString(), DataSeriesMask.Values ) );

			foreach( DataSeries ds in m_arrSeries )
			{
				if( ds.Count > sizeX )
					ds.RemoveRange( sizeX, ds.Count - sizeX );
				while( ds.Count < sizeX )
					ds.Add( 0.0 );
			}
		}

		internal bool HasNoSegments()
		{
			// A surface needs at least two points in each direction to form one segment.
			return ( GridSizeX <= 1 || GridSizeZ <= 1 );
		}

		/// <summary>
		/// Takes the rows from the collection; series whose mask is not Values are skipped, and
		/// the rows are aligned to the first one, which gives the X size.
		/// </summary>
		internal void SetDataSeries( DataSeriesCollection dataSeriesCollection )
		{
			m_arrSeries.Clear();
			m_nSizeX = 0;
			if( dataSeriesCollection.Count == 0 )
				return;

			if( !dataSeriesCollection.IsAligned() )
				dataSeriesCollection.Align();

			m_nSizeX = ( ( DataSeries )dataSeriesCollection[ 0 ] ).Count;
			foreach( DataSeries ds in dataSeriesCollection )
			{
				if( ds.m_DataSeriesMask == DataSeriesMask.Values )
					m_arrSeries.Add( ds );
			}
		}

		/// <summary>
		/// The smallest elevation; rows without values are skipped, and with no value at all the
		/// result is 0.
		/// </summary>
		internal double GetMinY()
		{
			return GetExtremeY( true );
		}

		internal double GetMaxY()
		{
			return GetExtremeY( false );
		}

		double GetExtremeY( bool bMin )
		{
			double dResult = 0;
			bool bFirst = true;
			foreach( DataSeries ds in m_arrSeries )
			{
				object tmp = bMin ? ds.GetMinValueDbl() : ds.GetMaxValueDbl();
				if( tmp == DBNull.Value )
					continue;
				double val = Xceed.Chart.Utilities.CommonFunctions.ToDouble( tmp );
				if( bFirst || ( bMin ? val < dResult : val > dResult ) )
				{
					dResult = val;
					bFirst = false;
				}
			}
			return dResult;
		}
	}
}
