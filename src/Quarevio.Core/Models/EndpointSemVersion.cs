/*
 * Holds one semantic version per endpoint platform, either parsed from strings or given directly.
 */
using Semver;

namespace Quarevio.Core.Models;

public class EndpointSemVersion
{
    public SemVersion Windows { get; }

    public SemVersion Mac { get; }

    public EndpointSemVersion(string windowsString, string macString)
    {
        // Any accepts lenient forms such as "1.2", which is read as 1.2.0; text it cannot parse
        // throws.
        Windows = SemVersion.Parse(windowsString, SemVersionStyles.Any);
        Mac = SemVersion.Parse(macString, SemVersionStyles.Any);
    }

    public EndpointSemVersion(SemVersion windows, SemVersion mac)
    {
        Windows = windows;
        Mac = mac;
    }
}  
