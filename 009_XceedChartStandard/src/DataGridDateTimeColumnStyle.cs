/*
 * Edits a date and time column with a DateTimePicker hosted by the text-control base class. The
 * constructor maps the chosen DataGridDateTimeFormat to a format string for the grid text and to
 * picker settings, then creates the picker and hooks its ValueChanged event to
 * OnEditedObjectChanged. Values are stored in the data source as OLE Automation doubles and are
 * turned back into DateTime when read.
 */
using System;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Forms;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	public sealed class DataGridDateTimeColumnStyle : DataGridTextControlColumnStyleBase
	{
		public DataGridDateTimeColumnStyle( DataGridDateTimeFormat format, string customFormat, CultureInfo ci )
		{
			// Culture that the text column uses when formatting cell text.
			FormatInfo = ci;

			// Defaults used by CustomDateTime and by unexpected values: a Long picker format, no
			// custom picker string and no spin buttons.
			DateTimePickerFormat picFormat = DateTimePickerFormat.Long;
			string customPickerFormat = string.Empty;
			bool showUpDown = false;

			switch( format )
			{
				case DataGridDateTimeFormat.CustomDateTime:
					// The custom string affects the grid text only; the picker keeps the Long
					// format.
					Format = customFormat;
					
					break;

				case DataGridDateTimeFormat.Date:
					Format = "d"; // Short Date
					picFormat = DateTimePickerFormat.Short;
					break;

				case DataGridDateTimeFormat.LongDate:
					Format = "D"; // Long Date
					picFormat = DateTimePickerFormat.Long;
					break;

				case DataGridDateTimeFormat.Time:
					Format = "T"; // Long Time
					customPickerFormat = "HH-mm-ss";
					picFormat = DateTimePickerFormat.Time;
					showUpDown = true;
					break;

				case DataGridDateTimeFormat.DateTime:
					Format = "F";
					picFormat = DateTimePickerFormat.Custom;
					customPickerFormat = "yyyy-MM-dd HH-mm-ss";
					showUpDown = true;
					break;
				default:
					Debug.Assert( false, "New value format?" );
				  break;
			}

			m_Control = new DateTimePicker();
			m_Control.Visible = false;
			( ( DateTimePicker )m_Control ).Format = picFormat;
			( ( DateTimePicker )m_Control ).CustomFormat = customPickerFormat;
			( ( DateTimePicker )m_Control ).ShowUpDown = showUpDown;
			( ( DateTimePicker )m_Control ).ValueChanged += new EventHandler( OnEditedObjectChanged );
		}

		public override object GetControlObject()
		{
			return ( ( DateTimePicker )m_Control ).Value;
		}

		/// <summary>
		/// Values that are not a DateTime, such as DBNull, leave the picker's current value
		/// unchanged.
		/// </summary>
		public override void SetControlObject( object obj )
		{
			if( obj is DateTime )
				( ( DateTimePicker )m_Control ).Value = ( DateTime )obj;
		}

		/// <summary>
		/// Null and DBNull are stored as DBNull. Any other value must be a DateTime, or the cast
		/// throws and the base Commit rolls back. A DateTime is stored through ToOADate, so noon on
		/// 1 January 1900 becomes 2.5.
		/// </summary>
		protected override void SetColumnValueAtRow( CurrencyManager source, int rowNum, object value )
		{
			if( ( value == null ) || ( value == System.DBNull.Value ) )
			{
				base.SetColumnValueAtRow( source, rowNum, System.DBNull.Value );
			}
			else
			{
				DateTime dt = ( DateTime )value;
				base.SetColumnValueAtRow( source, rowNum, dt.ToOADate() );
			}
		}

		protected override object GetColumnValueAtRow( CurrencyManager source, int rowNum )
		{
			object value = base.GetColumnValueAtRow( source, rowNum );

			if( value == null )
				return System.DBNull.Value;
			else if( value is DateTime )
				return value;
			
			DateTime dtReturned;
			try
			{
				dtReturned = DateTime.FromOADate( CommonFunctions.ToDouble( value ) );
			}
			catch
			{
				dtReturned = DateTime.FromOADate( 0 );
			}
			return dtReturned;
		}

		/// <summary>
		/// Rows must be tall enough for the picker's preferred height plus the top and bottom
		/// margins.
		/// </summary>
		protected override int GetMinimumHeight()
		{
			return ( ( DateTimePicker )m_Control ).PreferredHeight + ( m_nYMargin * 2 );
		}
	}
}
