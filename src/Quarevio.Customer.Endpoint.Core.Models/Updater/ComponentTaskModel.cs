/*
 * One component step of an installer task: the endpoint type, whether to uninstall it, and a
 * Semver string that is stored without parsing.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public class ComponentTaskModel
{
    public EndpointType Type { get; set; }

    public bool Uninstall { get; set; }

    public string Semver { get; set; }

    public ComponentTaskModel(EndpointType type, bool uninstall, string semver)
    {
        Type = type;
        Uninstall = uninstall;
        Semver = semver;
    }
}
