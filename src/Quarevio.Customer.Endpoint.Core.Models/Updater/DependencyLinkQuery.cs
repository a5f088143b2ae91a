/*
 * Describes a dependency request by type and optional version, and converts it to and from URI
 * query values.
 */
using Quarevio.Core.Net;

namespace Quarevio.Customer.Endpoint.Core.Models.Updater
{
    public class DependencyLinkQuery
    {
        public DependencyType Type { get; }
        public string? Version { get; }

        public DependencyLinkQuery(DependencyType type, string? version = null)
        {
            Type = type;
            Version = version;
        }

        public override string ToString()
        {
            // A null version prints as empty, so a type value X gives "type=X&version=". Values
            // are inserted as they are, without encoding.
            return $"type={Type}&version={Version}";
        }

        public static bool TryParse(Uri uri, out DependencyLinkQuery? result)
        {
            result = null;
            if (!uri.TryGetFirstQueryEnumValue("type", out DependencyType type))
            {
                return false;
            }
            // The return value is ignored, so a missing version still parses successfully.
            uri.TryGetFirstQueryValue("version", out string? version);
            result = new DependencyLinkQuery(type, version);
            return true;
        }
    }

}
