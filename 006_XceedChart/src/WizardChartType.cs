namespace Xceed.Chart
{
	/// <summary>
	/// The chart types of the wizard, in the order of its chart type list.
	/// </summary>
	internal enum WizardChartType
	{
		Bar,
		Line,
		Area,
		Pie,
		Point,
		Bubble,
		Stock,
		FloatBar,
		Polar,
		Radar,
		GridSurface,
		MeshSurface,
		Shape,
		HighLow
	}
}
