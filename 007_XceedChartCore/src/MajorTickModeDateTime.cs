namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies how the major ticks of a date-time scale are calculated.
	/// </summary>
	public enum MajorTickModeDateTime
	{
		/// <summary>
		/// The step is calculated from the range.
		/// </summary>
		Auto,
		/// <summary>
		/// The axis' manual ticks are used.
		/// </summary>
		Manual,
		/// <summary>
		/// A tick on the first day of each month.
		/// </summary>
		Months,
		/// <summary>
		/// A custom time span step.
		/// </summary>
		CustomStep,
		/// <summary>
		/// A list of custom time span steps.
		/// </summary>
		IrregularSteps
	}
}
