using Microsoft.Win32;
using Quarevio.Utility.Windows.Registry;

namespace Quarevio.Core.Automation;

public class Settings
{
    protected const string RootPath = @"SOFTWARE\Quarevio Technologies\Quarevio\Automation";

    public bool Enabled { get; }

    public bool SkipSettingsGenerationTimeout { get; }

    /// <summary>
    /// Do not break Enabled to smaller components (e.g. licensing, ...),
    /// just use it within platform and the automated parts.
    /// </summary>
    public Settings()
    {
        Enabled = (int)RegistryExtensions.GetValue(RegistryHive.LocalMachine, RootPath, "Enabled", 0) == 1;
        // SkipSettingsGenerationTimeout can only be true when Enabled is true; with either
        // registry value missing, the default of 0 leaves both false.
        SkipSettingsGenerationTimeout = Enabled && (int)RegistryExtensions.GetValue(RegistryHive.LocalMachine, RootPath, "SkipSettingsGenerationTimeout", 0) == 1;
    }
}
