using System;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Mutable holder of a date with month helpers, used when stepping date ticks by months.
	/// </summary>
	public class DateTimeUtils
	{
		#region Fields

		/// <summary>
		/// The date the helpers work on.
		/// </summary>
		public DateTime m_dt;

		#endregion

		#region Methods

		/// <summary>
		/// Returns true when m_dt falls on the last day of its month, e.g. Feb 28 in a common year.
		/// </summary>
		public bool IsLastDayOfMonth()
		{
			return m_dt.Day == GetLastDayOfCurrentMonth();
		}

		/// <summary>
		/// Returns the number of the last day of m_dt's month (28 to 31).
		/// </summary>
		public int GetLastDayOfCurrentMonth()
		{
			return DateTime.DaysInMonth( m_dt.Year, m_dt.Month );
		}

		#endregion
	}
}
