namespace Xceed.Chart
{
	/// <summary>
	/// What the wizard's legend page offers as the second legend data mode.
	/// </summary>
	internal enum WizardLegendMode
	{
		/// <summary>
		/// The legend can show the data items of the series.
		/// </summary>
		SeriesData,
		/// <summary>
		/// The legend shows custom data (surface series).
		/// </summary>
		CustomData
	}
}
