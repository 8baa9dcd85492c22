namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the orientation of a text.
	/// </summary>
	public enum TextOrientation
	{
		/// <summary>
		/// Horizontal text.
		/// </summary>
		Horizontal,
		/// <summary>
		/// Vertical text.
		/// </summary>
		Vertical
	}
}
