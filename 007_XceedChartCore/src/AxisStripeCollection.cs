using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The stripes of an axis, edited on the Stripes page of the axis editor.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class AxisStripeCollection : RebindableArrayList
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public AxisStripeCollection()
			: base( typeof( object ) )
		{
		}

		#endregion
	}
}
