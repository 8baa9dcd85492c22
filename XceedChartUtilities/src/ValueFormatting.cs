using System;
using System.ComponentModel;
using System.Globalization;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Turns values into text according to a ValueFormat style, for axis labels and the value tags
	/// of data labels and legends.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class ValueFormatting
	{
		#region Constructors

		public ValueFormatting()
		{
			m_Format = ValueFormat.General;
			m_sCustomFormat = "";
		}

		#endregion

		#region Properties

		/// <summary>
		/// The formatting style.
		/// </summary>
		[Description( "Specifies how the values are formatted." )]
		public ValueFormat Format
		{
			get { return m_Format; }
			set { m_Format = value; }
		}

		/// <summary>
		/// Format string used by the Custom style, e.g. "0.00" or "yyyy-MM", and by the Decimal
		/// style when set.
		/// </summary>
		[Description( "Specifies the format string used when Format is Custom." )]
		public string CustomFormat
		{
			get { return m_sCustomFormat; }
			set { m_sCustomFormat = ( value == null ) ? "" : value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the text for a value; null and DBNull give an empty string, text that is not a
		/// number is returned as it is.
		/// </summary>
		public string FormatValue( object value )
		{
			if( value == null || value is DBNull )
				return "";

			if( m_Format == ValueFormat.None || value is string || !( value is IConvertible ) )
				return value.ToString();

			if( m_Format == ValueFormat.Date || m_Format == ValueFormat.DateTime ||
				( m_Format == ValueFormat.Custom && value is DateTime ) )
			{
				DateTime dt = ( value is DateTime ) ? ( DateTime )value : DateTime.FromOADate( CommonFunctions.ToDouble( value ) );
				switch( m_Format )
				{
					case ValueFormat.Date:
						return dt.ToShortDateString();
					case ValueFormat.DateTime:
						return dt.ToString( "g" );
					default:
						return dt.ToString( m_sCustomFormat );
				}
			}

			double dValue = CommonFunctions.ToDouble( value );
			return dValue.ToString( GetNumberFormatString(), CultureInfo.CurrentCulture );
		}

		string GetNumberFormatString()
		{
			switch( m_Format )
			{
				case ValueFormat.Number:
					return "N";
				case ValueFormat.Decimal:
					return ( m_sCustomFormat.Length != 0 ) ? m_sCustomFormat : "F";
				case ValueFormat.Currency:
					return "C";
				case ValueFormat.Percent:
				case ValueFormat.Percentage:
					return "P";
				case ValueFormat.Scientific:
					return "E";
				case ValueFormat.Custom:
					return m_sCustomFormat;
				default:
					return "G";
			}
		}

		#endregion

		#region Fields

		ValueFormat m_Format;
		string m_sCustomFormat;

		#endregion
	}
}
