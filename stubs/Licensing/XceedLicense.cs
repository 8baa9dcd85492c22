// Stands in for the licensing library (Xceed.Utils.Licensing), which is not part of this build.
// It verifies no key and refuses every key it is given, so no license can be created.
using System;
using System.ComponentModel;

namespace Xceed.Utils.Licensing
{
	/// <summary>
	/// Base of a product's license. Building one refuses its key: no key can be verified here.
	/// </summary>
	internal abstract class XceedLicense
	{
		#region Nested Types

		/// <summary>
		/// A product and the major and minor version that a license is valid for.
		/// </summary>
		public sealed class ProductVersion
		{
			public ProductVersion( LicenseProduct product, int nMajor, int nMinor )
			{
				m_Product = product;
				m_nMajor = nMajor;
				m_nMinor = nMinor;
			}

			private LicenseProduct m_Product;
			private int m_nMajor;
			private int m_nMinor;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Refuses the key, whatever it is: a LicenseException is thrown for every key, the empty
		/// one included.
		/// </summary>
		protected XceedLicense( string licenseKey )
		{
			throw new LicenseException( LicenseeType, null, "The license key cannot be verified: the licensing library is not part of this build, so no key is accepted." );
		}

		#endregion

		#region Properties

		/// <summary>
		/// Holds no key: there is no sample key to fall back on.
		/// </summary>
		public static string SampleApplicationKey
		{
			get { return String.Empty; }
		}

		/// <summary>
		/// The product versions a key must be for.
		/// </summary>
		protected abstract ProductVersion[] AllowedVersions { get; }

		/// <summary>
		/// The class through which the key is set.
		/// </summary>
		protected abstract Type LicenseeType { get; }

		#endregion
	}
}
