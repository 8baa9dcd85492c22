using System;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Owner in the back-pointer protocol. A child asks its parent for an ancestor of a given type,
	/// for example ConvertTo( typeof( Chart ) ) from an axis collection.
	/// </summary>
	public interface IRebindableParent
	{
		/// <summary>
		/// Returns true when this object, or one of its owners, is of the requested type.
		/// </summary>
		bool CanConvertTo( Type type );

		/// <summary>
		/// Returns this object, or the first owner up the chain, that is of the requested type.
		/// </summary>
		object ConvertTo( Type type );
	}
}
