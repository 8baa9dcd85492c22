namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how a line series is displayed together with the line series before it.
	/// </summary>
	public enum MultiLineMode
	{
		/// <summary>
		/// The series is displayed in its own depth row.
		/// </summary>
		Series,
		/// <summary>
		/// The line is drawn in the same depth row as the previous series.
		/// </summary>
		Overlaped,
		/// <summary>
		/// The line is stacked on the previous series.
		/// </summary>
		Stacked,
		/// <summary>
		/// The line is stacked and shown as percents of the stack total.
		/// </summary>
		StackedPercent
	}
}
