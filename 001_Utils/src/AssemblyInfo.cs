#pragma warning disable 1591

using System;

namespace Utils {
    public static class AssemblyInfo {
        public const string Title = "Utils";
        public const string Configuration = "Release";
        public const string Product = "Remote Service Manager";
        public const string ProductAbbreviation = "IXREMEX";
        public const string Company = "BraraTor, Inc.";
        public const string Copyright = "Copyright © 2012-2022 BraraTor, Inc.";
        public const int CopyrightYear_Begin = 2012;
        public const int CopyrightYear_End = 2022;
        public const string AssemblyVersion = "22.0.12.778";
        public const string AssemblyFileVersion = "22.0.12.778";
        public const string AssemblyInformationalVersion = "22.0.12.778";
        public const bool AssemblyComVisible = false;
        public const string AssemblyGuid = "3B92A236-C466-49AF-A6D0-90FB1E389076";
        public static int AssemblyVersion_Major { get { return _version.Major; } }
        public static int AssemblyVersion_Minor { get { return _version.Minor; } }
        public static int AssemblyVersion_Build { get { return _version.Build; } }
        public static int AssemblyVersion_Revision { get { return _version.Revision; } }
        public static readonly DateTime BuildDateTime = DateTime.Parse("11/21/2022 6:12:09 PM", System.Globalization.CultureInfo.InvariantCulture);
        public static readonly Version _version = new Version(AssemblyVersion);
    } // public static class AssemblyInfo
} // namespace Utils
