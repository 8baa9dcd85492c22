namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Specifies how a date-time grid column shows and edits its values.
	/// </summary>
	public enum DataGridDateTimeFormat
	{
		/// <summary>
		/// CustomDateTime shows the grid text in a caller-supplied format string.
		/// </summary>
		Date				= 0,
		LongDate			= 1,
		Time				= 2,
		DateTime			= 3,
		CustomDateTime		= 4
	}
}
