using System;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Image that an NColorButton draws beside its colour swatch.
	/// </summary>
	public enum ButtonImageType
	{
		/// <summary>
		/// A drop-down arrow at the right of the button.
		/// </summary>
		Arrow
	}
}
