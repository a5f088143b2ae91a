/*
 * Names for the Windows service: service name, executable, display name and install folder.
 */
namespace Quarevio.Core.Constants;

public static class QuarevioService
{
    public const string Name = "QuarevioService";
    public const string BinaryName = "Quarevio.Service.exe";

    public const string DisplayName = "Quarevio Service";

    // Check C:\Program Files\Quarevio
    public const string Folder = "Quarevio";
}
