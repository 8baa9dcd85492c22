/*
 * Keeps one process-wide chart license: setting LicenseKey builds a license object from the key,
 * and internal callers then test IsLicenseValid or read License.
 */
using System;
using Xceed.Utils.Licensing;
using System.ComponentModel;

namespace Xceed.Chart.Server
{
	public class Licenser
	{
		#region LicenseKey property

		public static string LicenseKey 
		{  
			get 
			{
				return _licenseKey;
			}
			set 
			{
                if (value == null)
                    throw new ArgumentNullException("LicenseKey");

                // The license is built before the key is stored, so if this constructor throws,
                // both fields keep their previous values.
                _license = new ChartLicense(value);
                _licenseKey = value;
            }
        }
        #endregion

        #region Implementation of the internal members

        /// <summary>
        /// True once the setter has accepted any key; until then the license is null.
        /// </summary>
        static internal bool IsLicenseValid()
        {
            return ( _license != null );
        }

        /// <summary>
        /// Gets the internal license object.
        /// </summary>

        static internal XceedLicense License
        {
            get
            {
                return _license;
            }
        }

        #endregion

        #region Private Stuff

        static private XceedLicense _license = null;
        private static string _licenseKey = String.Empty;
        #endregion
    }
}
