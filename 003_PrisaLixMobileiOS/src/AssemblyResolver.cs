using System.Reflection;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// Loads the app's referenced assemblies up front, for runtimes that fail to resolve them
    /// lazily.
    /// </summary>
    public static class AssemblyResolver
    {
        public static void Resolve()
        {
            foreach (var name in typeof(AssemblyResolver).Assembly.GetReferencedAssemblies())
            {
                Assembly.Load(name);
            }
        }
    }
}
