using System.Reflection;
using System.Runtime.CompilerServices;

namespace Quavenor.Common
{
    /// <summary>
    /// Version of an assembly: of the one that creates the helper, or of the one named.
    /// </summary>
    public class AssemblyInfoHelper
    {
        private readonly Assembly assembly;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AssemblyInfoHelper()
        {
            assembly = Assembly.GetCallingAssembly();
        }

        public AssemblyInfoHelper(string assemblyName)
        {
            assembly = Assembly.Load(assemblyName);
        }

        public string Version
        {
            get { return assembly.GetName().Version.ToString(); }
        }
    }
}
