using System;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// How the major ticks of a numeric scale are found.
	/// </summary>
	public enum MajorTickModeNumeric
	{
		/// <summary>
		/// A round step (1, 2 or 5 times a power of ten) chosen from MaxTickCount.
		/// </summary>
		Auto,
		/// <summary>
		/// The step given by CustomStep, counted from Origin.
		/// </summary>
		CustomStep,
		/// <summary>
		/// The tick values given in the axis' MajorTicks.
		/// </summary>
		Values
	}
}
