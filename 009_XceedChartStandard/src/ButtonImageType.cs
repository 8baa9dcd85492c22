namespace Xceed.Chart.Standard
{
	/// <summary>
	/// The glyph an owner-drawn button shows beside its image.
	/// </summary>
	public enum ButtonImageType
	{
		/// <summary>
		/// Dots draws an ellipsis, telling that a click opens an editor.
		/// </summary>
		None				= 0,
		Dots				= 1
	}
}
