using System;
using System.Collections;
using System.ComponentModel;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The positions of an axis against the other axes, one entry per referred axis. The active
	/// entry for a direction is the first synchronized one whose axis runs in that direction.
	/// </summary>
	[Serializable]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class NAxisPositionCollection : ArrayList
	{
		#region Constructors

		public NAxisPositionCollection()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// The synchronized entry that refers to a horizontal axis, or null.
		/// </summary>
		public NAxisPosition GetActiveXAxis()
		{
			return GetActive( AxisOrientation.Horizontal );
		}

		/// <summary>
		/// The synchronized entry that refers to a vertical axis, or null.
		/// </summary>
		public NAxisPosition GetActiveYAxis()
		{
			return GetActive( AxisOrientation.Vertical );
		}

		/// <summary>
		/// The synchronized entry that refers to the depth axis, or null.
		/// </summary>
		public NAxisPosition GetActiveZAxis()
		{
			return GetActive( AxisOrientation.Depth );
		}

		/// <summary>
		/// The entry that refers to the given axis, or null.
		/// </summary>
		public NAxisPosition GetByAxisId( int nAxisId )
		{
			foreach( NAxisPosition pos in this )
			{
				if( pos.m_SyncAxisId == nAxisId )
					return pos;
			}
			return null;
		}

		/// <summary>
		/// The direction comes from the standard axis id of the entry (see IsAxisOfOrientation).
		/// </summary>
		NAxisPosition GetActive( AxisOrientation orientation )
		{
			foreach( NAxisPosition pos in this )
			{
				if( pos.m_bSynchronize && IsAxisOfOrientation( pos.m_SyncAxisId, orientation ) )
					return pos;
			}
			return null;
		}

		/// <summary>
		/// Standard axis ids 0 and 1 are vertical, 2 and 3 horizontal and 4 depth; other ids match
		/// no direction.
		/// </summary>
		internal static bool IsAxisOfOrientation( int nAxisId, AxisOrientation orientation )
		{
			switch( orientation )
			{
				case AxisOrientation.Vertical:
					return nAxisId == 0 || nAxisId == 1;
				case AxisOrientation.Horizontal:
					return nAxisId == 2 || nAxisId == 3;
				default:
					return nAxisId == 4;
			}
		}

		#endregion
	}
}
