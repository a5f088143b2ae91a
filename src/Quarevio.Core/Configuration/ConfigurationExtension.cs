/*
 * Reads the OnPremise setting, treats missing or empty as true, and can combine it with a Windows
 * OS check.
 */
using Microsoft.Extensions.Configuration;
using System.Runtime.InteropServices;

namespace Quarevio.Core.Configuration;

public static class ConfigurationExtension
{
    public static bool RunningOnpremise(this IConfiguration configuration)
    {
        var onpremiseSection = configuration.GetSection("OnPremise");
        if (onpremiseSection == null || string.IsNullOrEmpty(onpremiseSection.Value))
        {
            return true;
        }
        // bool.Parse accepts only true or false, in any case, and throws on other text.
        return bool.Parse(onpremiseSection.Value);
    }
    public static bool RunningOnpremiseWindows(this IConfiguration configuration)
    {
        return configuration.RunningOnpremise() && RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
    }
}
