namespace Xceed.Chart.Core
{
	/// <summary>
	/// Identifies the standard axes of a chart; the values are the axis ids that the AxisCollection gives.
	/// </summary>
	public enum StandardAxis
	{
		/// <summary>
		/// The primary vertical axis.
		/// </summary>
		PrimaryY = 0,
		/// <summary>
		/// The secondary vertical axis.
		/// </summary>
		SecondaryY = 1,
		/// <summary>
		/// The primary horizontal axis.
		/// </summary>
		PrimaryX = 2,
		/// <summary>
		/// The secondary horizontal axis.
		/// </summary>
		SecondaryX = 3,
		/// <summary>
		/// The depth axis.
		/// </summary>
		Depth = 4,
		/// <summary>
		/// The radar axis.
		/// </summary>
		Radar = 5,
		/// <summary>
		/// The polar axis.
		/// </summary>
		Polar = 6
	}
}
