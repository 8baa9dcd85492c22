/*
 * A mutable wrapper around one string; StringHolderCollection stores each encoded chunk of state
 * in one of these.
 */
using System.ComponentModel;


namespace Xceed.Chart.Server
{
	/// <exclude/>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class StringHolder
	{
		public StringHolder()
		{
		}

		public StringHolder(string sData)
		{
			m_sData = sData;
		}

		public string Data
		{
			get
			{
				return m_sData;
			}
			set
			{
				m_sData = value;
			}
		}
		private string m_sData;
	}
}
