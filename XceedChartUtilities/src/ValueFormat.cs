using System;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Formatting style of a ValueFormatting object. Dates are values in OLE Automation form.
	/// </summary>
	public enum ValueFormat
	{
		/// <summary>
		/// General number format, e.g. 1234.5.
		/// </summary>
		General,
		/// <summary>
		/// Number with group separators, e.g. 1,234.50.
		/// </summary>
		Number,
		/// <summary>
		/// Fixed-point decimal number, e.g. 1234.50; ValueFormatting.CustomFormat, when set, gives the digits.
		/// </summary>
		Decimal,
		/// <summary>
		/// Currency of the current culture, e.g. $1,234.50.
		/// </summary>
		Currency,
		/// <summary>
		/// A fraction shown as a percentage, e.g. 0.25 as 25.00 %.
		/// </summary>
		Percent,
		/// <summary>
		/// Same as Percent; the name the axis wizard uses.
		/// </summary>
		Percentage,
		/// <summary>
		/// Scientific notation, e.g. 1.234500E+003.
		/// </summary>
		Scientific,
		/// <summary>
		/// Short date.
		/// </summary>
		Date,
		/// <summary>
		/// Date and time.
		/// </summary>
		DateTime,
		/// <summary>
		/// The format string in ValueFormatting.CustomFormat.
		/// </summary>
		Custom,
		/// <summary>
		/// The value's own text, unformatted.
		/// </summary>
		None
	}
}
