namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Specifies how a fill effect fills an area.
	/// </summary>
	public enum FillEffectType
	{
		/// <summary>
		/// The values are the page indexes of the fill effect editor's tabs, in that order.
		/// </summary>
		Color				= 0,
		Gradient			= 1,
		Image				= 2,
		Pattern				= 3,
		AdvancedGradient	= 4
	}
}
