using System;

using Xceed;

namespace Xceed.Chart
{

	/// <summary>
	/// This class is used by the chart controls to verify that the license key was set.
	/// </summary>
	public class Licenser
	{
		/// <summary>
		/// Sets or returns the Xceed Chart license key.
		/// </summary>
		/// <exception cref="ArgumentNullException">LicenseKey is a null value.</exception>
		public static string LicenseKey
		{
			get
			{
				return _licenseKey;
			}

			set
			{
				// Null is rejected, so the key always holds a string; it starts empty until one is
				// assigned.
				if( value == null )
					throw new ArgumentNullException( "LicenseKey" );

				_licenseKey = value;
			}
		}

		static string _licenseKey = String.Empty;
	}
}
