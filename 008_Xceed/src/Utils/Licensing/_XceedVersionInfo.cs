using System;

/// <summary>Class for containing the current version information.  Version changes with every released build.
/// <BR>This version information is maintained across all components.</summary>
internal class _XceedVersionInfo
{
	/// <summary>Base version of the component.  This property is used to retrieve the base, or 
	/// Major rleased version of this component.  
	/// <P><B>NOTE</B>: This does not correspond the the version used when you register the component.<P/></summary>
	public const string BaseVersion = "3.0";
	/// <summary>This property is used to retrieve the current version (in the form a.b.c.d) of the
	/// component.</summary>
	public const string Version = "3.0.100.0";
}

namespace Xceed.Utils.Licensing
{
	/// <summary>Class used when an exception occurs while reading the license key.</summary>
	internal class XceedLicenseManagerException : ApplicationException
	{
		/// <summary>
		/// Thrown with a fixed message when the license key cannot be read; no inner exception is
		/// kept.
		/// </summary>
		public XceedLicenseManagerException ()
			: base( "Error reading the license key" )
		{
		}

		/// <summary>Class constructor.  Initializes a new instance of the 
		/// <see cref="Xceed.Utils.Licensing.XceedLicenseManagerException"> </see> class with a specified error message.
		/// </summary>
		/// <param name="message">Error message.</param>
		public XceedLicenseManagerException( string message )
			: base( message )
		{
		}//end of constructor

		/// <summary>Class constructor.  Initializes a new instance of the 
		/// <see cref="Xceed.Utils.Licensing.XceedLicenseManagerException"> </see> class with a specified error message
		/// and the exception that caused it.
		/// </summary>
		public XceedLicenseManagerException ( string message, Exception inner )
			: base ( message, inner )
		{
		}//end of constructor

		/// <summary>
		/// The message is the error code's enum member name as produced by ToString; a value not
		/// defined in the enum yields its number instead.
		/// </summary>
		public XceedLicenseManagerException( LicenseErrorCode errorCode )
			: base(errorCode.ToString())
		{
		}//end of constructor
	}//end of exception class
}//end of namespace
