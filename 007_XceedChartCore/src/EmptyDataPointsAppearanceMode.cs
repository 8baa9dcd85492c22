namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how empty data points are displayed.
	/// </summary>
	public enum EmptyDataPointsAppearanceMode
	{
		/// <summary>
		/// Empty data points are not displayed.
		/// </summary>
		Normal,
		/// <summary>
		/// Empty data points are displayed with their own appearance.
		/// </summary>
		DifferentAppearance,
		/// <summary>
		/// Only the markers of empty data points are displayed.
		/// </summary>
		Marker
	}
}
