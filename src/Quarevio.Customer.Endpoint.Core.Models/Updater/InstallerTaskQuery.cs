using Quarevio.Core.Net;

namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public class InstallerTaskQuery
{
    /// <summary>
    ///  Defines, if the update response model is intended to automatically update components.
    /// </summary>
    public bool AutoInstall { get; }

    public InstallerTaskQuery(bool autoInstall)
    {
        AutoInstall = autoInstall;
    }

    public override string ToString()
    {
        // Writes True or False, which bool.TryParse reads back.
        return $"autoInstall={AutoInstall}";
    }
    
    public static bool TryParse(Uri uri, out InstallerTaskQuery? result)
    {
        // fail-fast, since we want all to be present *all the time*
        result = null;

        // A missing key and a value bool.TryParse rejects, such as "yes", both fail the parse.
        // "true" and "True" are both accepted.
        if (!uri.TryGetFirstQueryValue("autoInstall", out string? autoInstallString)
            || !bool.TryParse(autoInstallString, out var autoInstall))
        {
            return false;
        }

        result = new InstallerTaskQuery(autoInstall);
        return true;
    }
}
