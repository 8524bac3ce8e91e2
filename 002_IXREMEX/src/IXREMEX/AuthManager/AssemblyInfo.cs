using System;
using System.Reflection;

namespace IXREMEX.AuthManager
{
	public static class AssemblyInfo
	{
		public static int AssemblyVersion_Major { get { return _version.Major; } }
		public static int AssemblyVersion_Minor { get { return _version.Minor; } }
		public static int AssemblyVersion_Build { get { return _version.Build; } }
		public static int AssemblyVersion_Revision { get { return _version.Revision; } }

		public const string Title = "IXREMEX.AuthManager";
		public static readonly DateTime BuildDateTime = DateTime.Parse("11/21/2022 6:12:09 PM", System.Globalization.CultureInfo.InvariantCulture);

		public const string Configuration = "Release";
		public const string Product = "Remote Service Manager";
		public const string ProductAbbreviation = "IXREMEX";
		public const string Company = "Northwind Traders Ltd.";
		public const string Copyright = "Copyright © 2012-2022 Northwind Traders Ltd.";

		public const int CopyrightYear_Begin = 2012;
		public const int CopyrightYear_End = 2022;

		public static readonly Version _version = new Version("22.0.12.778");

		public const string AssemblyVersion = "22.0.12.778";
		public const string AssemblyFileVersion = "22.0.12.778";
		public const string AssemblyInformationalVersion = "22.0.12.778";
		public const bool AssemblyComVisible = false;
		public const string AssemblyGuid = "A0B32E05-2557-4FBF-A347-B1DB806069F7";
	}
}
