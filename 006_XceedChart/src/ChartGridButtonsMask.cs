using System;

namespace Xceed.Chart
{
	/// <summary>
	/// The controls shown in the toolbar of the chart grid control.
	/// </summary>
	[Flags]
	public enum ChartGridButtonsMask
	{
		/// <summary>
		/// The chart combo box.
		/// </summary>
		SelectChart = 1,
		/// <summary>
		/// The series combo box.
		/// </summary>
		SelectSeries = 2,
		/// <summary>
		/// The button that shows the appearance data.
		/// </summary>
		ShowAppearance = 4,
		/// <summary>
		/// The button that shows the interactivity data.
		/// </summary>
		ShowInteractivity = 8,
		/// <summary>
		/// The button that writes the grid to the series.
		/// </summary>
		UpdateSeriesFromGrid = 16,
		/// <summary>
		/// The button that reads the series into the grid.
		/// </summary>
		UpdateGridFromSeries = 32,
		/// <summary>
		/// The button that binds the grid to the chart.
		/// </summary>
		BindToChart = 64,
		/// <summary>
		/// Every control.
		/// </summary>
		All = SelectChart | SelectSeries | ShowAppearance | ShowInteractivity | UpdateSeriesFromGrid | UpdateGridFromSeries | BindToChart
	}
}
