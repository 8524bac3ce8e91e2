/*
 * Opens a resource embedded in an assembly. resourceName must be the full manifest name. A missing
 * resource throws FileNotFoundException naming the assembly instead of returning null, and the
 * caller disposes the stream.
 */
using System.IO;
using System.Reflection;

namespace Quatadex.Mobile.Core.Resources
{
    public static class EmbeddedResourcesReader
    {
        public static Stream GetEmbeddedResourceStream(Assembly assembly, string resourceName)
        {
            var stream = assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
                throw new FileNotFoundException($"Embedded resource {resourceName} not found in {assembly.GetName().Name}");
            return stream;
        }
    }
}
