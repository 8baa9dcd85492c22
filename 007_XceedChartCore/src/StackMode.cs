namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how the values of a group of series are stacked.
	/// </summary>
	public enum StackMode
	{
		/// <summary>
		/// The values are not stacked.
		/// </summary>
		None,
		/// <summary>
		/// The values are stacked on each other.
		/// </summary>
		Stack,
		/// <summary>
		/// The values are stacked and shown as percents of the stack total.
		/// </summary>
		StackPercent
	}
}
