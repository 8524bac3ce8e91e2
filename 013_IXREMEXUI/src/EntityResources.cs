using System;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace IXREMEX.UI
{
    /// <summary>
    /// Mono's System.Data.Entity is built without its embedded schema files (the CSDL, SSDL and MSL
    /// schemas, the SqlClient provider manifest), so it could read no model. EntityFramework 6, its
    /// successor, carries the same files under the same names. Its provider manifest also declares
    /// store types and functions of kinds that this System.Data.Entity does not have (HierarchyId),
    /// which it rejects: the manifest is handed over without them.
    /// </summary>
    public static class EntityResources
    {
        public static void Register()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
            {
                Assembly found = new[] { typeof(System.Data.Entity.DbContext).Assembly, typeof(System.Data.Entity.SqlServer.SqlProviderServices).Assembly }
                    .FirstOrDefault(a => a.GetManifestResourceInfo(args.Name) != null);
                return found != null && args.Name.EndsWith(".ProviderManifest.xml") ? new KnownKindsManifest(found) : found;
            };
        }

        /// <summary>
        /// The assembly's provider manifest without the types and functions whose PrimitiveTypeKind
        /// is not one of System.Data.Entity's.
        /// </summary>
        private sealed class KnownKindsManifest : Assembly
        {
            private readonly Assembly _assembly;

            public KnownKindsManifest(Assembly assembly)
            {
                _assembly = assembly;
            }

            public override ManifestResourceInfo GetManifestResourceInfo(string resourceName)
            {
                return _assembly.GetManifestResourceInfo(resourceName);
            }

            public override Stream GetManifestResourceStream(string name)
            {
                string[] kinds = Enum.GetNames(typeof(PrimitiveTypeKind));
                XDocument manifest = XDocument.Load(_assembly.GetManifestResourceStream(name));
                manifest.Descendants().Where(e => e.Name.LocalName == "Type" && e.Attribute("PrimitiveTypeKind") != null
                    && !kinds.Contains((string)e.Attribute("PrimitiveTypeKind"))).Remove();
                manifest.Descendants().Where(e => e.Name.LocalName == "Function" && e.Descendants()
                    .Any(t => t.Attribute("Type") != null && !kinds.Contains((string)t.Attribute("Type")))).Remove();
                var stream = new MemoryStream();
                manifest.Save(stream);
                stream.Position = 0;
                return stream;
            }
        }
    }
}
