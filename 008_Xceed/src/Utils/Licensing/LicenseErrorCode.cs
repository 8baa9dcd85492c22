namespace Xceed.Utils.Licensing
{
    /// <summary>
	/// Possible errors that can be thrown when the license
	/// is checked.
	/// </summary>
	internal enum LicenseErrorCode : uint
	{
		/// <summary>
		///  Product Code is not valid.
		/// </summary>
		InvalidProductCode	= 0x80040300,
		/// <summary>
		///  Origin Code is not valid.
		/// </summary>
		InvalidOriginCode	= 0x80040301,
		/// <summary>
		///  License version is not valid.
		/// </summary>
		InvalidVersion		= 0x80040302,
		/// <summary>
		///  License buffer is too small to store the result.
		/// </summary>
		BufferTooSmall		= 0x80040303,
		/// <summary>
		///  License is not valid.
		/// </summary>
		UnsupportedKey		= 0x80040304,
		/// <summary>
		///  License Key is of an invalid size.
		/// </summary>
		InvalidKeyLength	= 0x80040305,
		/// <summary>
		///  License doesn't pass internal consistency test.
		/// </summary>
		ChecksumFailed		= 0x80040306,

		/// <summary>
		/// Codes continue one apart from 0x80040300. All of them have the high bit set and exceed
		/// the int range, which is why the enum is based on uint.
		/// </summary>
		ProductMismatch		= 0x80040307,
		VersionMismatch		= 0x80040308,
		
		WriteRegistry		= 0x80040309,
		ReadRegistry		= 0x8004030A
	}
}
