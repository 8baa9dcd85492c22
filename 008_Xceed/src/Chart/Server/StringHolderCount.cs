/*
 * An integer holder placed first in a StringHolderCollection, where it records the item count
 * including itself; it defaults to zero.
 */
using System.ComponentModel;

namespace Xceed.Chart.Server
{
	/// <exclude/>
	[EditorBrowsable(EditorBrowsableState.Advanced)]	
	public sealed class StringHolderCount
	{
		public StringHolderCount()
		{
			m_nCount = 0;
		}

		public StringHolderCount(int nCount)
		{
			m_nCount = nCount;
		}

		public int Count
		{
			get{return m_nCount;}
			set{m_nCount = value;}
		}

		private int m_nCount;
	}
}
