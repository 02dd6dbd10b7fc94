using System.IO;
using System.Reflection;

namespace Utilities
{
    /// <summary>
    /// Class EmbeddedResourceAccess -
    /// Provides access to resources embedded within an assembly.
    /// </summary>
    public static class EmbeddedResourceAccess
    {
        public static Stream GetEmbeddedResourceStream(string path)
        {
            try
            {
                // The resource is looked up in the assembly that called this method.
                Assembly assembly = Assembly.GetCallingAssembly();
                return GetEmbeddedResourceStream(assembly, path);
            }
            catch (System.Exception)
            {
                // Any lookup failure returns null, the same as a resource that does not exist.
                return null;
            }
        }

        // Provides access to the resources embedded within the given assembly
        private static Stream GetEmbeddedResourceStream(Assembly assembly, string path)
        {
            // The resource name is the assembly name, a dot, then the path, so folder separators
            // in path must already be dots.
            return assembly.GetManifestResourceStream(assembly.GetName().Name + "." + path);
        }
    }
}
