namespace Xceed.Chart.Core
{
	/// <summary>
	/// Identifies the walls of a chart.
	/// </summary>
	public enum ChartWallType
	{
		/// <summary>
		/// The left wall.
		/// </summary>
		Left = 0,
		/// <summary>
		/// The back wall.
		/// </summary>
		Back = 1,
		/// <summary>
		/// The right wall.
		/// </summary>
		Right = 2,
		/// <summary>
		/// The front wall.
		/// </summary>
		Front = 3,
		/// <summary>
		/// The floor.
		/// </summary>
		Floor = 4,
		/// <summary>
		/// The wall of a polar chart.
		/// </summary>
		Polar = 5
	}
}
