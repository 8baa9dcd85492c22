using System.Reflection;

[assembly:AssemblyCompany( @"Xceed Software Inc." ) ]
[assembly:AssemblyProduct( @"Xceed Chart for .NET v3.0" ) ]
[assembly:AssemblyCopyright( @"Copyright © Xceed Software Inc. 1999." ) ]
[assembly:AssemblyTrademark( @"Xceed" ) ]
[assembly:AssemblyCulture( @"" ) ]

[assembly:AssemblyVersion( @"3.0.*" ) ]
[assembly:AssemblyFileVersion( @"3.0" ) ]

#if DEBUG
[assembly:AssemblyConfiguration( @"Debug" ) ]
#else
[assembly:AssemblyConfiguration( @"" ) ]
#endif

internal class _XceedVersionInfo
{
	public const string BaseVersion = "3.0";
	public const string Version = "3.0.*";
}
