/*
 * Extends the AppDomain type with static properties for the entry assembly's description, the
 * runtime's description and a temp folder path named after the entry assembly, and adds a filter
 * over loaded assemblies.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace Galvaza.Shared.Generic;

public static class AppInfrastructureExtensions
{
    extension(AppDomain)
    {
        public static string Description => Assembly.GetEntryAssembly()
                                                    ?.GetCustomAttribute<AssemblyDescriptionAttribute>()
                                                    ?.Description
                                         ?? string.Empty;

        public static string RuntimeVersion => RuntimeInformation.FrameworkDescription;

        // Only builds the path; the folder is not created here.
        public static string AppTempPath => Path.Combine(Path.GetTempPath(), Assembly.GetEntryAssembly()?.GetName().Name ?? "ThisApp");
    }

    public static IEnumerable<Assembly> GetProjectAssemblies(this AppDomain domain, string prefix) => domain.GetAssemblies().Where(a => a.FullName?.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ?? false);
}
