namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Specifies the look of a frame bevel.
	/// </summary>
	public enum BevelStyle
	{
		/// <summary>
		/// None is zero, so a default-initialized bevel is not drawn.
		/// </summary>
		None				= 0,
		Raised				= 1,
		Sunken				= 2
	}
}
