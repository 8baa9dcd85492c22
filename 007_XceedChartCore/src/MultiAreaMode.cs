namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how an area series is displayed together with the area series before it.
	/// </summary>
	public enum MultiAreaMode
	{
		/// <summary>
		/// The series is displayed in its own depth row.
		/// </summary>
		None,
		/// <summary>
		/// The area is stacked on the previous series.
		/// </summary>
		Stacked,
		/// <summary>
		/// The area is stacked and shown as percents of the stack total.
		/// </summary>
		StackedPercent
	}
}
