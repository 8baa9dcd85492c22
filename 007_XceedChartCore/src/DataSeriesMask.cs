using System;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Identifies the data series of a series; values may be combined with the OR operator.
	/// </summary>
	[Flags]
	public enum DataSeriesMask
	{
		/// <summary>
		/// The values of the series.
		/// </summary>
		Values = 0x1,
		/// <summary>
		/// The labels of the data points.
		/// </summary>
		Labels = 0x2,
		/// <summary>
		/// The fill effects of the data points.
		/// </summary>
		FillEffects = 0x4,
		/// <summary>
		/// The line properties of the data points.
		/// </summary>
		LineProperties = 0x8,
		/// <summary>
		/// The tooltips of the data points.
		/// </summary>
		Tooltips = 0x10,
		/// <summary>
		/// The cursors of the data points.
		/// </summary>
		Cursors = 0x20,
		/// <summary>
		/// Whether a data point's URL opens in a new window.
		/// </summary>
		OpenInNewWindow = 0x40,
		/// <summary>
		/// The URLs of the data points.
		/// </summary>
		URLs = 0x80,
		/// <summary>
		/// The X values of the data points.
		/// </summary>
		XValues = 0x100,
		/// <summary>
		/// The Z values of the data points.
		/// </summary>
		ZValues = 0x200,
		/// <summary>
		/// The sizes of bubbles.
		/// </summary>
		BubbleSizes = 0x400,
		/// <summary>
		/// The high values of stock and high-low series.
		/// </summary>
		HighValues = 0x800,
		/// <summary>
		/// The low values of stock and high-low series.
		/// </summary>
		LowValues = 0x1000,
		/// <summary>
		/// The close values of stock series.
		/// </summary>
		CloseValues = 0x2000,
		/// <summary>
		/// The angles of polar data points.
		/// </summary>
		Angles = 0x4000,
		/// <summary>
		/// The detachments of pie slices.
		/// </summary>
		PieDetachments = 0x8000,
		/// <summary>
		/// The X sizes of shapes.
		/// </summary>
		XSizes = 0x10000,
		/// <summary>
		/// The Y sizes of shapes.
		/// </summary>
		YSizes = 0x20000,
		/// <summary>
		/// The Z sizes of shapes.
		/// </summary>
		ZSizes = 0x40000,
		/// <summary>
		/// The appearance data: fill effects and line properties.
		/// </summary>
		Appearance = FillEffects | LineProperties,
		/// <summary>
		/// The interactivity data: tooltips, cursors, URLs and their window mode.
		/// </summary>
		InteractivityData = Tooltips | Cursors | OpenInNewWindow | URLs,
		/// <summary>
		/// The interactivity of the series itself, apart from the interactivity data of its points.
		/// </summary>
		Interactivity = 0x80000,
		/// <summary>
		/// Every data series a series can hold.
		/// </summary>
		ChartSeries = 0x7FFFF
	}
}
