// Stands in for the licensing library (Xceed.Utils.Licensing), which is not part of this build.
// It verifies no key and refuses every key it is given, so no license can be created.

namespace Xceed.Utils.Licensing
{
	/// <summary>
	/// The products a license key can be for.
	/// </summary>
	internal enum LicenseProduct
	{
		XceedChartASPNET
	}
}
