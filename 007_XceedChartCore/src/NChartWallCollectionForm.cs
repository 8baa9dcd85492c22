using System;
using System.ComponentModel;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Collection form of the walls of a chart. A chart has a fixed set of walls, so they are
	/// edited only: there is no Add or Delete button.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NChartWallCollectionForm : CollectionForm
	{
		public NChartWallCollectionForm( bool bTopLevel ) : base( "Chart Wall Collection Editor", bTopLevel )
		{
			m_bHasAddButton		= false;
			m_bHasDeleteButton	= false;
		}

		protected override object CreateCollection()
		{
			return new ChartWallCollection();
		}

		protected override bool CanDeleteAtIndex( int nIndex )
		{
			return false;
		}

		protected override string GetObjectName( object obj, int index )
		{
			return ( ( ChartWall )obj ).GetName();
		}

		protected override int GetImageIndex( object obj, int index )
		{
			return 6;
		}
	}
}
