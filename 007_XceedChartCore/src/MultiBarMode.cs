namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how a bar series is displayed together with the bar series before it.
	/// </summary>
	public enum MultiBarMode
	{
		/// <summary>
		/// The series is displayed in its own depth row.
		/// </summary>
		Series,
		/// <summary>
		/// The bars are placed side by side with the previous series.
		/// </summary>
		Clustered,
		/// <summary>
		/// The bars are stacked on the previous series.
		/// </summary>
		Stacked,
		/// <summary>
		/// The bars are stacked and shown as percents of the stack total.
		/// </summary>
		StackedPercent
	}
}
