using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Galvaza.Shared.Generic;

public static class ProjectExtensions
{
    // Core Identity
    public static string ProjectRoot => GetRoot();

    public static string BaseDirectory => AppContext.BaseDirectory;
    
    // Robust Versioning (Works in .NET 10 / CoreCLR)
    public static string Version => Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "0.0.0";
    public static string Name => Assembly.GetEntryAssembly()?.GetName().Name ?? "Unknown";

    // Real-time Uptime
    public static TimeSpan Uptime
    {
        get
        {
            using Process process = Process.GetCurrentProcess();
            return DateTime.Now - process.StartTime;
        }
    }

    // Memory usage
    public static string MemoryUsage => $"{Environment.WorkingSet / 1024 / 1024} MB";
    
    // Runtime Identification
    public static bool IsWindows => RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
    public static bool IsLinux => RuntimeInformation.IsOSPlatform(OSPlatform.Linux);
    public static bool IsMacOs => RuntimeInformation.IsOSPlatform(OSPlatform.OSX);

    // Build Identification
    public static bool IsDebug
    {
        get
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }
    }
    
    private static string GetRoot([CallerFilePath] string path = "")
    {
        return Path.GetDirectoryName(path) ?? "";
    }
}
