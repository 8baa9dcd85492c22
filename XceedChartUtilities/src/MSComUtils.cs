using System;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Holder of COM interop helpers; the library names it only through a using alias.
	/// </summary>
	public sealed class MSComUtils
	{
		private MSComUtils()
		{
		}
	}
}
