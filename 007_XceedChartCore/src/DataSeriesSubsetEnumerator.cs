using System;
using System.Collections;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Enumerates the indexes of a DataSeriesSubset, range by range in the order the subset holds
	/// them; e.g. the subset "1-3,5" gives 1, 2, 3 and 5.
	/// </summary>
	public class DataSeriesSubsetEnumerator : IEnumerator
	{
		#region Constructors

		public DataSeriesSubsetEnumerator( DataSeriesSubset subset )
		{
			m_Subset = subset;
			Reset();
		}

		#endregion

		#region IEnumerator

		public object Current
		{
			get { return m_nCurrent; }
		}

		public bool MoveNext()
		{
			if( m_nRange >= 0 && m_nRange < m_Subset.m_arrBegin.Count && m_nCurrent < ( int )m_Subset.m_arrEnd[ m_nRange ] )
			{
				m_nCurrent++;
				return true;
			}

			if( m_nRange < m_Subset.m_arrBegin.Count )
				m_nRange++;
			if( m_nRange >= m_Subset.m_arrBegin.Count )
				return false;

			m_nCurrent = ( int )m_Subset.m_arrBegin[ m_nRange ];
			return true;
		}

		public void Reset()
		{
			m_nRange = -1;
			m_nCurrent = -1;
		}

		#endregion

		#region Fields

		DataSeriesSubset m_Subset;
		int m_nRange;
		int m_nCurrent;

		#endregion
	}
}
