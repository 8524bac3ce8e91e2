using System;

namespace IXREMEX.UI
{
	public static class AssemblyInfo
	{
		public static int AssemblyVersion_Major { get { return _version.Major; } }
		public static int AssemblyVersion_Minor { get { return _version.Minor; } }

		public const string AssemblyVersion = "22.0.12.778";
		public static readonly Version _version = new Version(AssemblyVersion);
	}
}
