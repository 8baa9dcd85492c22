/*
 * Keeps three parallel double series of Y, X and Z values for one surface series and resizes them
 * together so their counts stay equal.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;

namespace Xceed.Chart.Core
{
	[ Serializable() ]
	internal class NSurfaceDataSeries
	{
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public NSurfaceDataSeries()
		{}

		/// <summary>
		/// Index 2 names the series Y2, X2 and Z2.
		/// </summary>
		internal NSurfaceDataSeries( int nSeriesIndex )
		{
			string strIndex = nSeriesIndex.ToString();

			m_ValuesY = new DataSeries( DataSeriesType.Double, "Y" + strIndex, DataSeriesMask.Values );
			m_ValuesX = new DataSeries( DataSeriesType.Double, "X" + strIndex, DataSeriesMask.XValues );
			m_ValuesZ = new DataSeries( DataSeriesType.Double, "Z" + strIndex, DataSeriesMask.ZValues );
		}

		internal void SetSize( int nSize )
		{
			Debug.Assert( nSize >= 0 );

			if( nSize == m_ValuesY.Count )
				return;

			if( nSize > m_ValuesY.Count )
			{
				// Appends zeros to all three series until the Y count reaches nSize.
				do
				{
					m_ValuesY.Add( ( double )0.0 );
					m_ValuesX.Add( ( double )0.0 );
					m_ValuesZ.Add( ( double )0.0 );
				}
				while( nSize > m_ValuesY.Count );
			}
			else
			{
				Debug.Assert( m_ValuesX.Count == m_ValuesY.Count );
				Debug.Assert( m_ValuesZ.Count == m_ValuesY.Count );

				// Shrinking keeps the first nSize entries: a count of 5 cut to size 2 gives nDiff
				// 3, removing indices 2 to 4.
				int nDiff = m_ValuesY.Count - nSize;
				m_ValuesY.RemoveRange( nSize, nDiff );
				m_ValuesX.RemoveRange( nSize, nDiff );
				m_ValuesZ.RemoveRange( nSize, nDiff );
			}
		}

		internal DataSeries m_ValuesY;
		internal DataSeries m_ValuesX;
		internal DataSeries m_ValuesZ;
	}
}
