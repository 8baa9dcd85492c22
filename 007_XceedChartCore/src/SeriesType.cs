namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the type of a series; the order is the order of the chart types in the wizard.
	/// </summary>
	public enum SeriesType
	{
		/// <summary>
		/// Bar series.
		/// </summary>
		Bar = 0,
		/// <summary>
		/// Line series.
		/// </summary>
		Line = 1,
		/// <summary>
		/// Area series.
		/// </summary>
		Area = 2,
		/// <summary>
		/// Pie series.
		/// </summary>
		Pie = 3,
		/// <summary>
		/// Point series.
		/// </summary>
		Point = 4,
		/// <summary>
		/// Bubble series.
		/// </summary>
		Bubble = 5,
		/// <summary>
		/// Stock series.
		/// </summary>
		Stock = 6,
		/// <summary>
		/// Floating bar series.
		/// </summary>
		FloatBar = 7,
		/// <summary>
		/// Polar series.
		/// </summary>
		Polar = 8,
		/// <summary>
		/// Radar series.
		/// </summary>
		Radar = 9,
		/// <summary>
		/// Grid surface series.
		/// </summary>
		GridSurface = 10,
		/// <summary>
		/// Mesh surface series.
		/// </summary>
		MeshSurface = 11,
		/// <summary>
		/// Shape series.
		/// </summary>
		Shape = 12,
		/// <summary>
		/// High-low series.
		/// </summary>
		HighLow = 13
	}
}
