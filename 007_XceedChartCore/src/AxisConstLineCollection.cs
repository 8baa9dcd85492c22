using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The const lines of an axis.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[Editor( typeof( NAxisConstLineCollectionEditor ), typeof( UITypeEditor ) )]
	public class AxisConstLineCollection : RebindableArrayList
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public AxisConstLineCollection()
			: base( typeof( AxisConstLine ) )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds a new const line and returns it.
		/// </summary>
		public AxisConstLine Add()
		{
			AxisConstLine constLine = new AxisConstLine();
			base.Add( constLine );
			return constLine;
		}

		public new AxisConstLine this[ int index ]
		{
			get { return (AxisConstLine)base[ index ]; }
			set { base[ index ] = value; }
		}

		#endregion
	}
}
