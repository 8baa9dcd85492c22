/*
 * Static helpers that each build and throw one framework exception from the arguments passed in.
 * The private constructor means the class is never instantiated, and none of the methods returns
 * normally.
 */
using System;
using System.ComponentModel;

namespace Xceed.Utils.Exceptions
{
	internal class ThrowException
	{
		private ThrowException()
		{
		}

		public static void ThrowArgumentException( string message, string paramName, Exception innerExcept )
		{
			throw new ArgumentException( message, paramName, innerExcept );
		}

		public static void ThrowArgumentOutOfRangeException( string paramName, object value, string message )
		{
			throw new ArgumentOutOfRangeException( paramName, value, message );
		}

		public static void ThrowLicenseException( Type type, object instance, string message )
		{
			throw new LicenseException( type, instance, message );
		}
	} // ThrowException
} // namespace Xceed.Utils.Exceptions
