/*
 * Kinds of installable dependency, with separate x86 and x64 entries for the runtime packages.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public enum DependencyType
{
    VcRedistX86,
    VcRedistX64,
    SupportTool,
    DotNetFramework,
    DotNetCoreX86,
    DotNetCoreX64,
    AspNetCoreX86,
    AspNetCoreX64,
    WebDetector,
    HookRules,
}
