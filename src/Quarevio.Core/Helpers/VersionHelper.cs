namespace Quarevio.Core.Helpers;

using Semver;

public static class VersionHelper
{
    /// <summary>
    /// Packs one byte each: Major&lt;&lt;24, Minor&lt;&lt;16, Patch&lt;&lt;8, low byte 0. Example:
    /// 1.2.3 gives 0x01020300. Parts above 255 spill into the next field.
    /// </summary>
    public static uint SemverToUnsigned(SemVersion semVersion)
    {
        // uses first 3 bytes for Major, Minor, Patch and reserves last byte for future use.
        return ((uint)semVersion.Major << 0x18) + ((uint)semVersion.Minor << 0x10) + ((uint)semVersion.Patch << 0x08);
    }
}
