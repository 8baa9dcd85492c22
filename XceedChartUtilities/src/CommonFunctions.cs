using System;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Numeric helpers shared by the chart assemblies. Xceed.Chart.Standard.CommonFunctions derives
	/// from this class and adds its rendering helpers.
	/// </summary>
	public class CommonFunctions
	{
		public CommonFunctions()
		{
		}

		#region Methods

		/// <summary>
		/// Converts a boxed number to a double. Dates give their OLE Automation value, as the chart
		/// stores dates. Callers test for DBNull first; null gives 0.
		/// </summary>
		public static double ToDouble( object value )
		{
			if( value is double )
				return ( double )value;
			if( value is DateTime )
				return ( ( DateTime )value ).ToOADate();
			return Convert.ToDouble( value );
		}

		/// <summary>
		/// Clamps nValue in place to the range nMin..nMax, e.g. 400 to 360 for 0..360.
		/// </summary>
		public static void ClampValueInt( int nMin, int nMax, ref int nValue )
		{
			if( nValue < nMin )
				nValue = nMin;
			else if( nValue > nMax )
				nValue = nMax;
		}

		/// <summary>
		/// Returns the logarithm of dValue in base dBase, e.g. Logarithm( 10, 1000 ) is 3.
		/// </summary>
		public static double Logarithm( double dBase, double dValue )
		{
			return Math.Log( dValue ) / Math.Log( dBase );
		}

		#endregion
	}
}
