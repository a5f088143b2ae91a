namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// .NET runtime health status for Windows clients.
    /// </summary>
    public enum DotNetRuntimeHealth
    {
        /// <summary>Unknown status (not reported / not evaluated).</summary>
        Unknown = 0,

        /// <summary>All required .NET 8 and ASP.NET Core 8 runtimes are present, matching version, and not corrupted.</summary>
        Ok = 1,

        /// <summary>Both .NET 8 and ASP.NET Core 8 runtimes are missing.</summary>
        NotInstalled = 2,

        /// <summary>.NET 8 runtime is missing.</summary>
        DotNetMissing = 3,

        /// <summary>ASP.NET Core 8 runtime is missing.</summary>
        AspNetMissing = 4,

        /// <summary>Windows Desktop runtime is missing.</summary>
        DesktopMissing = 5,

        /// <summary>Version mismatch between client and server.</summary>
        Mismatch = 6
    }
}
