using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The walls of a chart, one of each type.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class ChartWallCollection : RebindableArrayList
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public ChartWallCollection() : base( typeof( ChartWall ) )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// The wall of the given type, or null when the collection has none.
		/// </summary>
		public ChartWall GetWall( ChartWallType type )
		{
			foreach( ChartWall wall in this )
			{
				if( wall.m_Type == type )
					return wall;
			}

			return null;
		}

		#endregion
	}
}
