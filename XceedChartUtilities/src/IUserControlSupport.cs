using System;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Implemented by objects that bring their own editor panel. Editor forms host that panel
	/// instead of a property grid.
	/// </summary>
	public interface IUserControlSupport
	{
		/// <summary>
		/// Returns a new editor panel for this object.
		/// </summary>
		UserControlBase GetUserControl();
	}
}
