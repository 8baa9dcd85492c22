using System;
using System.Collections;
using System.ComponentModel;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The rows of a legend.
	/// </summary>
	[Serializable]
	public class LegendDataItemCollection : ArrayList
	{
		#region Constructors

		public LegendDataItemCollection()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Appends an item; the series call it while they fill an automatic legend.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void AddEx( LegendDataItem item )
		{
			Add( item );
		}

		/// <summary>
		/// Removes all the items.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void Reset()
		{
			Clear();
		}

		#endregion
	}
}
