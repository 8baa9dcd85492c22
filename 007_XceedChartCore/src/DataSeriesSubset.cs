using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Defines a subset of a data series.  This allows the user to define which points
	/// in a series will be displayed.
	/// </summary>
	[Editor(typeof( ObjectEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[ClassInterface( ClassInterfaceType.AutoDual )]	
	[Serializable]
	public sealed class DataSeriesSubset: IEnumerable, ICloneable, IUserControlSupport
	{
		/// <summary>
		/// Parallel lists: entry i in both is one inclusive range begin..end, so they must always
		/// hold the same count. After Compress the ranges are sorted by begin, disjoint and never
		/// touching.
		/// </summary>
		internal ArrayList m_arrBegin = null;
		internal ArrayList m_arrEnd = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public DataSeriesSubset()
		{
			m_arrBegin = new ArrayList();
			m_arrEnd = new ArrayList();
		}

		/// <summary>
		/// Create a copy of this Data Point subset.
		/// </summary>
		/// <returns>A copy of the instance of this subset.</returns>
		public object Clone()
		{
			ReflectorReplicator oReflector = new ReflectorReplicator();
			DataSeriesSubset oCloned = (DataSeriesSubset)oReflector.Replicate( this );
			return oCloned;
		}

		/// <summary>
		/// Returns a user control editor.
		/// </summary>
		/// <returns>The user control editor.</returns>
		public UserControlBase GetUserControl()
		{
			return new NDataSeriesSubsetUserControl();
		}

		/// <summary>
		/// Returns an enumerator for the subset, which lets you iterate over all of
		/// the sub-elements in the collection.
		/// </summary>
		/// <returns>An enumerator which allows you to iterate over all the elements of the
		/// subset regardless of the ranges defined.</returns>
		public IEnumerator GetEnumerator()
		{
			IEnumerator enm = new DataSeriesSubsetEnumerator( this );
			return enm;
		}

		/// <summary>
		/// Returns a string representation of the subset as a string.
		/// </summary>
		/// <returns>The string representation of the class.  This includes all the
		/// ranges and single numbers of the subset.</returns>
		public override string ToString()
		{
			string sStr = String.Empty;
			for( int i = 0 ; i < m_arrBegin.Count ; i++ )
			{
				// A single index prints as one number and a longer range as begin-end, with commas
				// between them, for example "1-3,5".
				if( (int)m_arrBegin[i] == (int)m_arrEnd[i] )
				{
					sStr += ((int)m_arrBegin[i]).ToString();
				}
				else
				{
					sStr += ((int)m_arrBegin[i]).ToString();
					sStr += "-";
					sStr += ((int)m_arrEnd[i]).ToString();
				}
				if( i != m_arrBegin.Count-1 )
					sStr += ",";
			}
			return sStr;
		}

		/// <summary>
		/// Clears the Subset (makes it so it contains nothing).
		/// </summary>
		public void Clear()
		{
			m_arrBegin.Clear();
			m_arrEnd.Clear();
		}

		/// <summary>
		/// Adds a specific index to the Subset.
		/// </summary>
		/// <param name="index">The index you wish to add to the Subset.</param>
		public void AddIndex( int index )
		{
			// Zero is accepted; only negative indexes are rejected.
			if( index < 0 )
				throw new ArgumentException( "index must be greater than 0" );

			// An index already covered would add nothing, so no entry is appended.
			if( Contains( index ) )
				return;

			m_arrBegin.Add( index );
			m_arrEnd.Add( index );

			Compress();
		}


		/// <summary>
		/// Adds a range of indexes to the Subset.
		/// </summary>
		/// <param name="beginIndex">The beginning of the range of indexes you wish to add to the Subset.</param>
		/// <param name="endIndex">The ending of the range of indexes you wish to add to the Subset.</param>
		public void AddRange( int beginIndex, int endIndex )
		{
			if( beginIndex < 0 )
				throw new ArgumentException( "Begin index must be greater than 0" );

			if( endIndex < beginIndex )
				throw new ArgumentException( "End index must be greater than begin index" );

			// The new range may overlap existing ones; Compress merges them.
			m_arrBegin.Add( beginIndex );
			m_arrEnd.Add( endIndex );

			Compress();
		}

		/// <summary>
		/// Removes a specific index from the Subset.
		/// </summary>
		/// <param name="index">The index to remove.</param>
		public void RemoveIndex( int index )
		{
			for( int i = 0 ; i < m_arrBegin.Count ; i++ )
			{
				if( index >= (int)m_arrBegin[i]  && index <= (int)m_arrEnd[i] )
				{
					if( m_arrBegin[i] == m_arrEnd[i]  )
					{
						m_arrBegin.RemoveAt(i);
						m_arrEnd.RemoveAt(i);
						return;
					}
					// Removing an inner index splits its range. Removing 5 from 3-8 appends 3-4
					// and 6-8, and the original is then removed.
					if( index > (int)m_arrBegin[i] )
					{
						m_arrBegin.Add( m_arrBegin[i] );
						m_arrEnd.Add( index -1 );
					}
					if( index < (int)m_arrEnd[i] )
					{
						m_arrBegin.Add( index +1 );
						m_arrEnd.Add( m_arrEnd[i] );
					}

					m_arrBegin.RemoveAt(i);
					m_arrEnd.RemoveAt(i);
					// The pieces were appended at the end, so sorting restores begin order.
					Sort();
				}
			}
		}


		/// <summary>
		/// Removes a range of indexes from the Subset.
		/// </summary>
		/// <param name="beginIndex">The index at which to begin the removal of objects from the Subset.</param>
		/// <param name="endIndex">The index at which to end the removal of objects from the Subset.</param>
		public void RemoveRange( int beginIndex, int endIndex )
		{
			if( beginIndex < 0)
				throw new ArgumentException( "Begin index must be greater than 0" );

			if( endIndex < beginIndex )
				throw new ArgumentException( "End index must be greater than begin index" );

			for( int i = 0 ; i < m_arrBegin.Count ; i++ )
			{
				// Ranges wholly outside beginIndex..endIndex are left untouched.
				if( (int)m_arrBegin[i] > endIndex || (int)m_arrEnd[i] < beginIndex  )
				   continue;

				if( beginIndex <= (int)m_arrBegin[i] )
				{
					if( endIndex >= (int)m_arrEnd[i] )
					{
						m_arrBegin.RemoveAt( i );
						m_arrEnd.RemoveAt( i );
						// This steps back after the removal so the range that shifted into slot i
						// is still checked.
						i--;
					}
					else
						m_arrBegin[i] = endIndex+1;
				}
				else
				{
					if( (int)m_arrEnd[i] <= endIndex )
					{
						// Only the tail of range i is covered, so it is cut short. Removing 5-9
						// from 2-6 leaves 2-4.
						m_arrEnd[i] = beginIndex-1;
					}
					else
					{
						// The removed span lies strictly inside range i, so the range splits in
						// two. Removing 4-5 from 2-8 gives 2-3 and 6-8. The i++ skips the new
						// right piece, which lies past the removed span.
						m_arrBegin.Insert( i+1, endIndex+1 );
						m_arrEnd.Insert( i+1, m_arrEnd[i] );
						m_arrEnd[i] = beginIndex-1;
						i++;
					}
				}
			}
		}


		/// <summary>
		/// Copies a subset to this subset.
		/// </summary>
		/// <param name="sourceSubset">The subset being copied from.</param>
		public void FromSubset( DataSeriesSubset sourceSubset )
		{
			// The lists are copied, so later edits to either subset do not affect the other.
			m_arrBegin = (ArrayList) sourceSubset.m_arrBegin.Clone();
			m_arrEnd = (ArrayList) sourceSubset.m_arrEnd.Clone();
		}


		/// <summary>
		/// Determines whether a specific index is contained inside the DataSeriesSubset.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>True if the index is contained inside the DataSeriesSubset. If not, false</returns>
		public bool Contains( int index )
		{
			for( int i = 0 ; i < m_arrBegin.Count ; i++ )
			{
				if( index >= (int)m_arrBegin[i] && index <= (int)m_arrEnd[i]  )
				   return true;
			}
			return false;
		}

		/// <summary>
		/// Adds a Data Series Subset to this DataSeriesSubset.
		/// </summary>
		/// <param name="subset">The subset.</param>
		public void Combine( DataSeriesSubset subset )
		{
			IEnumerator iEnm = subset.GetEnumerator();
			while( iEnm.MoveNext() )
			{
				// Single indexes are appended without merging, and one Compress at the end sorts
				// and merges them all.
				if( !Contains( (int)iEnm.Current ) )
					AddIndexNoCompress( (int)iEnm.Current );
			}
			Compress();
		}

		/// <summary>
		/// Intersects this DataSeriesSubset with a given Data Series Subset.
		/// </summary>
		/// <param name="subset">The subset.</param>
		public void Intersect( DataSeriesSubset subset )
		{
			// The current contents are copied first because this subset is cleared and rebuilt
			// while the copy is enumerated.
			DataSeriesSubset myOriginalSubset = new DataSeriesSubset();
			myOriginalSubset.FromSubset( this );
			Clear();
			IEnumerator iEnm = myOriginalSubset.GetEnumerator();
			while( iEnm.MoveNext() )
			{
				if( subset.Contains( (int)iEnm.Current ) )
					AddIndexNoCompress( (int)iEnm.Current );
			}
			Compress();
		}

		/// <summary>
		/// Subtracts a given Data Series Subset from this DataSeriesSubset.
		/// </summary>
		/// <param name="subset">The subset.</param>
		public void Subtract( DataSeriesSubset subset )
		{
			DataSeriesSubset myOriginalSubset = new DataSeriesSubset();
			myOriginalSubset.FromSubset( this );
			Clear();
			IEnumerator iEnm = myOriginalSubset.GetEnumerator();
			while( iEnm.MoveNext() )
			{
				if( !subset.Contains( (int)iEnm.Current ) )
					AddIndexNoCompress( (int)iEnm.Current );
			}
			Compress();
		}

		internal void AddIndexNoCompress( int index )
		{
			m_arrBegin.Add( index );
			m_arrEnd.Add( index );
		}



		internal void Compress()
		{
			// Merging below relies on the ranges being ordered by begin.
			Sort();

			for( int i = 0 ; i < m_arrBegin.Count-1; i++ )
			{
				// Because the list is sorted, the first range that does not reach range i ends the
				// scan. Every later one starts even further out.
				for( int j = i+1; j < m_arrBegin.Count ; )
				{

					// Ranges that overlap or merely touch are merged. For example, 2-4 and 5-7
					// become 2-7 because 4 >= 5-1.
					if( (int)m_arrEnd[i] >= (int)m_arrBegin[j] - 1 )
					{
						// A later range can lie wholly inside range i, so the larger end is kept.
						// Absorbing 3-5 into 1-9 leaves 1-9.
						if( (int)m_arrEnd[i] < (int)m_arrEnd[j] )
							m_arrEnd[i] = m_arrEnd[j];
						m_arrBegin.RemoveAt( j );
						m_arrEnd.RemoveAt( j );
						// This offsets the j++ below, so j again points at the range that moved
						// into the removed slot.
						j--;
					}
					else
						break;
					j++;
				}
			}
		}


		/// <summary>
		/// Bubble sort by begin. Each swap moves begin and end together so the pairs stay aligned.
		/// </summary>
		internal void Sort()
		{
			bool bDone = true;
			do 
			{
				bDone = false;
				for( int i = 1 ; i < m_arrBegin.Count ; i++ )
				{
					if( (int)m_arrBegin[i] < (int)m_arrBegin[i-1] )
					{
						int  temp;
						temp = (int)m_arrBegin[i];
						m_arrBegin[i] = m_arrBegin[i-1];
						m_arrBegin[i-1] = temp;

						temp = (int)m_arrEnd[i];
						m_arrEnd[i] = m_arrEnd[i-1];
						m_arrEnd[i-1] = temp;
						bDone = true;
					}
				}
			} while( bDone );
		}
	}
}
