using System;
using System.Reflection;

namespace IXREMEX.Core
{
    public static class AssemblyInfo
    {
        public const string
            Title = "IXREMEX.Core",
            Configuration = "Release",
            Product = "Remote Service Manager",
            ProductAbbreviation = "IXREMEX",
            Company = "PriviLix Software Solutions, Inc.",
            Copyright = "Copyright © 2012-2022 PriviLix Software Solutions, Inc.",
            AssemblyVersion = "22.0.12.778",
            AssemblyFileVersion = "22.0.12.778",
            AssemblyInformationalVersion = "22.0.12.778",
            AssemblyGuid = "8E35F297-FE4E-4BED-B7F9-35D9D1FBC8B7";

        public const int
            CopyrightYear_Begin = 2012,
            CopyrightYear_End = 2022;

        public readonly static System.DateTime
            BuildDateTime = System.DateTime.Parse("11/21/2022 6:12:09 PM", System.Globalization.CultureInfo.InvariantCulture);

        public readonly static System.Version
            _version = new System.Version(AssemblyVersion);

        public const bool
            AssemblyComVisible = false;

        public static int AssemblyVersion_Major { get { return _version.Major; } }
        public static int AssemblyVersion_Minor { get { return _version.Minor; } }
        public static int AssemblyVersion_Build { get { return _version.Build; } }
        public static int AssemblyVersion_Revision { get { return _version.Revision; } }
    }
}
