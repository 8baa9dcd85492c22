namespace Xceed.Chart
{
	/// <summary>
	/// The axes the wizard's axes page offers, decided by the first series of the chart.
	/// </summary>
	internal enum WizardAxisMode
	{
		/// <summary>
		/// Pie charts have no axes.
		/// </summary>
		NoAxes,
		/// <summary>
		/// Polar charts have the polar axis.
		/// </summary>
		Polar,
		/// <summary>
		/// Radar charts have the radar axis.
		/// </summary>
		Radar,
		/// <summary>
		/// Other charts have the five axes of the chart box.
		/// </summary>
		Cube
	}
}
