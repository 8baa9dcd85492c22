using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The data series of a series, as GetDataSeries returns them and SetDataSeries takes them.
	/// The first data series gives the length the others are aligned to.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class DataSeriesCollection : ArrayList
	{
		#region Constructors

		public DataSeriesCollection()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns true when all the data series have the same length.
		/// </summary>
		public bool IsAligned()
		{
			for( int i = 1; i < Count; i++ )
			{
				if( ( ( DataSeries )this[ i ] ).Count != ( ( DataSeries )this[ 0 ] ).Count )
					return false;
			}
			return true;
		}

		/// <summary>
		/// Gives every data series the length of the first one: shorter ones are padded with
		/// missing values (DBNull), longer ones are trimmed.
		/// </summary>
		public void Align()
		{
			if( Count == 0 )
				return;

			int nCount = ( ( DataSeries )this[ 0 ] ).Count;
			for( int i = 1; i < Count; i++ )
			{
				DataSeries ds = ( DataSeries )this[ i ];
				if( ds.Count > nCount )
					ds.RemoveRange( nCount, ds.Count - nCount );
				while( ds.Count < nCount )
					ds.Add( DBNull.Value );
			}
		}

		#endregion
	}
}
