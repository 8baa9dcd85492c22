namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the type of the values that a data series holds.
	/// </summary>
	public enum DataSeriesType
	{
		/// <summary>
		/// Double values, such as the values of a series, cursor types and flags; a missing value is DBNull.
		/// </summary>
		Double,
		/// <summary>
		/// Strings, such as labels, tooltips and URLs.
		/// </summary>
		String,
		/// <summary>
		/// FillEffect objects.
		/// </summary>
		FillEffect,
		/// <summary>
		/// LineProperties objects.
		/// </summary>
		LineProperties
	}
}
