namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the predefined layouts of axis texts; the values are the items of the axis editor's layout list.
	/// </summary>
	public enum PredefinedTextLayout
	{
		/// <summary>
		/// Horizontal texts.
		/// </summary>
		Horizontal = 0,
		/// <summary>
		/// Vertical texts.
		/// </summary>
		Vertical = 1,
		/// <summary>
		/// Texts tilted upwards.
		/// </summary>
		TiltedAscending = 2,
		/// <summary>
		/// Texts tilted downwards.
		/// </summary>
		TiltedDescending = 3,
		/// <summary>
		/// Texts staggered on two rows.
		/// </summary>
		Staggered2 = 4,
		/// <summary>
		/// Texts staggered on three rows.
		/// </summary>
		Staggered3 = 5
	}
}
