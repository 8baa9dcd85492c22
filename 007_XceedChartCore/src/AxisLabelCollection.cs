/*
 * A typed list of AxisLabel items built on RebindableArrayList. The base is given the AxisLabel
 * type, Add creates, appends and returns a default label for the caller to set up, and the indexer
 * casts stored items back to AxisLabel.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Xceed.Chart.Core
{
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Editor(typeof(Xceed.Chart.Core.NAxisLabelCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
	public sealed class AxisLabelCollection : Xceed.Chart.Utilities.RebindableArrayList
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AxisLabelCollection( ) : base( typeof(AxisLabel) )
		{
		}

		public AxisLabel Add( )
		{
			AxisLabel axisLabel = new AxisLabel( );
			base.Add( axisLabel );
			return( axisLabel );
		}
		
		public new AxisLabel this[ int index ]
		{
			get {
				return (AxisLabel)base[ index ];
			}
			set {
				base[ index ] = value;
			}
		}
	}
}
