using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A list of the values of one kind that a series holds for its data points, such as its
	/// values, labels or fill effects. A missing value is stored as DBNull.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( NDataSeriesConverter ) )]
	public class DataSeries : ArrayList
	{
		#region Constructors

		public DataSeries( DataSeriesType type, string sName, DataSeriesMask mask )
		{
			m_DataSeriesType = type;
			m_sName = sName;
			m_DataSeriesMask = mask;
			m_ValueFormat = new ValueFormatting();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The name of the data series, shown as the column header in the data grid.
		/// </summary>
		[Description( "The name of the data series." )]
		public string Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}

		/// <summary>
		/// The type of the values the data series holds.
		/// </summary>
		[Description( "The type of the values the data series holds." )]
		public DataSeriesType DataSeriesType
		{
			get { return m_DataSeriesType; }
		}

		/// <summary>
		/// The formatting of the values, used for double data series.
		/// </summary>
		[Description( "Specifies how the values are formatted." )]
		public ValueFormatting ValueFormat
		{
			get { return m_ValueFormat; }
			set { m_ValueFormat = value; }
		}

		#endregion

		#region Overrides

		public override int Add( object value )
		{
			return base.Add( CheckValue( value ) );
		}

		public override void Insert( int index, object value )
		{
			base.Insert( index, CheckValue( value ) );
		}

		public override void InsertRange( int index, ICollection c )
		{
			ArrayList values = new ArrayList( c.Count );
			foreach( object value in c )
				values.Add( CheckValue( value ) );
			base.InsertRange( index, values );
		}

		public override object this[ int index ]
		{
			get { return base[ index ]; }
			set { base[ index ] = CheckValue( value ); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the value at index, or DBNull when the value is missing or the index lies
		/// outside the data series.
		/// </summary>
		public object GetValueForIndex( int index )
		{
			if( index < 0 || index >= Count )
				return DBNull.Value;
			object value = base[ index ];
			return ( value == null ) ? DBNull.Value : value;
		}

		/// <summary>
		/// Returns the smallest value as a double, or DBNull when no value is present. Missing
		/// values are skipped.
		/// </summary>
		public object GetMinValueDbl()
		{
			return GetExtremeValue( true );
		}

		/// <summary>
		/// Returns the largest value as a double, or DBNull when no value is present. Missing
		/// values are skipped.
		/// </summary>
		public object GetMaxValueDbl()
		{
			return GetExtremeValue( false );
		}

		/// <summary>
		/// Evaluates a function over the values whose indexes the subset contains: "SUM" adds
		/// the values, "ABSSUM" their absolute values. Missing values and indexes outside the
		/// data series are skipped.
		/// </summary>
		public double Evaluate( string sFunction, DataSeriesSubset subset )
		{
			bool bAbs;
			switch( sFunction.ToUpper() )
			{
				case "SUM":
					bAbs = false;
					break;
				case "ABSSUM":
					bAbs = true;
					break;
				default:
					throw new ArgumentException( "Unknown function: " + sFunction, "sFunction" );
			}

			double dResult = 0;
			foreach( int index in subset )
			{
				object value = GetValueForIndex( index );
				if( value is DBNull )
					continue;
				double dValue = CommonFunctions.ToDouble( value );
				dResult += bAbs ? Math.Abs( dValue ) : dValue;
			}
			return dResult;
		}

		/// <summary>
		/// Puts newSeries in the place of the data series held in field. The new data series
		/// takes over the role (mask) of the old one, and the objects it holds are bound to
		/// parent.
		/// </summary>
		public static void ReplaceDataSeries( IRebindableParent parent, ref DataSeries field, DataSeries newSeries )
		{
			if( newSeries == null )
				throw new ArgumentNullException( "newSeries" );

			if( field != null )
				newSeries.m_DataSeriesMask = field.m_DataSeriesMask;
			field = newSeries;

			new ReflectorReplicator().UpdateBackpointers( field, parent );
		}

		object GetExtremeValue( bool bMin )
		{
			bool bFound = false;
			double dResult = 0;
			foreach( object value in this )
			{
				if( value == null || value is DBNull )
					continue;
				double dValue = CommonFunctions.ToDouble( value );
				if( !bFound || ( bMin ? dValue < dResult : dValue > dResult ) )
				{
					dResult = dValue;
					bFound = true;
				}
			}
			if( !bFound )
				return DBNull.Value;
			return dResult;
		}

		/// <summary>
		/// A missing value (null or DBNull) is stored as DBNull; numbers, dates and numeric text
		/// added to a double data series are stored as doubles.
		/// </summary>
		object CheckValue( object value )
		{
			if( value == null || value is DBNull )
				return DBNull.Value;

			switch( m_DataSeriesType )
			{
				case DataSeriesType.Double:
					return CommonFunctions.ToDouble( value );
				case DataSeriesType.String:
					return value.ToString();
				default:
					return value;
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// The role of the data series in its series.
		/// </summary>
		public DataSeriesMask m_DataSeriesMask;

		DataSeriesType m_DataSeriesType;
		string m_sName;
		ValueFormatting m_ValueFormat;

		#endregion
	}
}
