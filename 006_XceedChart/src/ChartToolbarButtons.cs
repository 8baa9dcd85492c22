namespace Xceed.Chart
{
	/// <summary>
	/// The buttons of the chart toolbar. Each value is the index of its button in the toolbar's
	/// button list and of its image, so the order must not change.
	/// </summary>
	public enum ChartToolbarButtons
	{
		/// <summary>
		/// Load the chart state from a file.
		/// </summary>
		Load = 0,
		/// <summary>
		/// Save the chart state to a file.
		/// </summary>
		Save = 1,
		/// <summary>
		/// Show the image export dialog.
		/// </summary>
		ImageExport = 2,
		/// <summary>
		/// Show the print manager dialog.
		/// </summary>
		Print = 3,
		/// <summary>
		/// Cycle through the charts; the drop-down lists them.
		/// </summary>
		ActiveChart = 4,
		/// <summary>
		/// Show the chart wizard.
		/// </summary>
		Wizard = 5,
		/// <summary>
		/// Show the chart editor.
		/// </summary>
		ChartEditor = 6,
		/// <summary>
		/// Rotate the active chart to the left.
		/// </summary>
		RotateLeft = 7,
		/// <summary>
		/// Rotate the active chart to the right.
		/// </summary>
		RotateRight = 8,
		/// <summary>
		/// Raise the viewpoint of the active chart.
		/// </summary>
		ElevationUp = 9,
		/// <summary>
		/// Lower the viewpoint of the active chart.
		/// </summary>
		ElevationDown = 10,
		/// <summary>
		/// Zoom the active chart in.
		/// </summary>
		ZoomIn = 11,
		/// <summary>
		/// Zoom the active chart out.
		/// </summary>
		ZoomOut = 12,
		/// <summary>
		/// Rotate the viewer to the left.
		/// </summary>
		ViewerRotationLeft = 13,
		/// <summary>
		/// Rotate the viewer to the right.
		/// </summary>
		ViewerRotationRight = 14,
		/// <summary>
		/// Move the active chart to the left.
		/// </summary>
		OffsetXLeft = 15,
		/// <summary>
		/// Move the active chart to the right.
		/// </summary>
		OffsetXRight = 16,
		/// <summary>
		/// Move the active chart up.
		/// </summary>
		OffsetYUp = 17,
		/// <summary>
		/// Move the active chart down.
		/// </summary>
		OffsetYDown = 18,
		/// <summary>
		/// Increase the width of the active chart.
		/// </summary>
		IncreaseChartWidth = 19,
		/// <summary>
		/// Increase the height of the active chart.
		/// </summary>
		IncreaseChartHeight = 20,
		/// <summary>
		/// Increase the depth of the active chart.
		/// </summary>
		IncreaseChartDepth = 21,
		/// <summary>
		/// Decrease the width of the active chart.
		/// </summary>
		DecreaseChartWidth = 22,
		/// <summary>
		/// Decrease the height of the active chart.
		/// </summary>
		DecreaseChartHeight = 23,
		/// <summary>
		/// Decrease the depth of the active chart.
		/// </summary>
		DecreaseChartDepth = 24,
		/// <summary>
		/// Use an orthogonal projection.
		/// </summary>
		Orthogonal = 25,
		/// <summary>
		/// Use a perspective projection.
		/// </summary>
		Perspective = 26,
		/// <summary>
		/// Show the active chart as a 2D chart.
		/// </summary>
		View2D = 27,
		/// <summary>
		/// Apply the next predefined projection; the drop-down lists them.
		/// </summary>
		PredefinedProjection = 28,
		/// <summary>
		/// The mouse does not change the view.
		/// </summary>
		MouseDisabled = 29,
		/// <summary>
		/// Dragging with the mouse rotates the chart.
		/// </summary>
		MouseTrackball = 30,
		/// <summary>
		/// Dragging with the mouse zooms the chart.
		/// </summary>
		MouseZoom = 31,
		/// <summary>
		/// Dragging with the mouse moves the chart.
		/// </summary>
		MouseOffset = 32,
		/// <summary>
		/// Apply the next predefined light scheme; the drop-down lists them.
		/// </summary>
		PredefinedLightScheme = 33,
		/// <summary>
		/// Apply the next predefined image border; the drop-down lists them.
		/// </summary>
		ImageBorder = 34,
		/// <summary>
		/// Edit the background fill effect.
		/// </summary>
		BackgroundFillEffect = 35,
		/// <summary>
		/// A separator between buttons.
		/// </summary>
		Separator = 36
	}
}
