/*
 * Package file names of the Windows and macOS agent installers.
 */
namespace Quarevio.Core.Constants;

public static class Installer
{
    public const string InstallerWin = "quarevio_agent_win.msi";
    public const string InstallerMac = "quarevio_agent_mac.pkg";
}
