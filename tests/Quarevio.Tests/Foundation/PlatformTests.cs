/*
 * Records what OsHelper, Certificate and QuarevioPaths return when this test host is not Windows.
 * The OS helper falls back to its macOS branch. Signature checks come out false for unsigned and
 * missing files. The service paths are built on the common application data folder.
 */
using Quarevio.Utility.Definitions;
using Quarevio.Utility.Helpers;
using Quarevio.Utility.Security;
using Quarevio.Utility.Windows.Paths;
using OsVersion = Quarevio.Definitions.OsVersion;

namespace Quarevio.Tests.Foundation;

// What OsHelper, Certificate and QuarevioPaths give on this (non-Windows) host; the Windows
// branches (RtlGetVersion, WinVerifyTrust, registry) are followed in the code.
public class PlatformTests
{
    [Fact]
    public void OsHelper_ReportsNonWindowsHostThroughMacBranch()
    {
        var version = Environment.OSVersion.Version;

        // On this host the architecture is reported as MacX64. The build number is the first three
        // version parts with the dots removed, so 6.5.0 gives 650.
        Assert.Equal(OsArchitecture.MacX64, OsHelper.GetOsArchitecture());
        Assert.Equal(version.ToString(3).Replace(".", ""), OsHelper.GetOSBuild().ToString());
        // A Linux kernel major (4..6 here) is no macOS release.
        Assert.InRange(version.Major, 1, 9);
        Assert.Equal(OsVersion.OsMacUnknown, OsHelper.GetOSVersion());
    }

    [Fact]
    public void Certificate_UnsignedOrMissingFileIsNotQuarevioSigned()
    {
        var unsigned = Path.GetTempFileName();
        try
        {
            File.WriteAllText(unsigned, "not signed");

            Assert.False(Certificate.IsQuarevioSigned(unsigned));
            // The test's own assembly must not count as Quarevio signed either.
            Assert.False(Certificate.IsQuarevioSigned(typeof(Certificate).Assembly.Location));
            // A missing file gives false rather than an exception.
            Assert.False(Certificate.IsQuarevioSigned(unsigned + ".missing"));
        }
        finally
        {
            File.Delete(unsigned);
        }
    }

    [Fact]
    public void QuarevioPaths_BuildOnCommonApplicationData()
    {
        var common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        // Paths are joined with backslashes even on a host whose separator is a slash.
        Assert.Equal(common + @"\STEventService\DebugSEE.db", QuarevioPaths.DebugDb());
        Assert.Equal(common + @"\Quarevio Client Service\Dump\", QuarevioPaths.QuarevioClientDumpFolder());
        Assert.EndsWith(@"\Temp\", QuarevioPaths.WindowsTemp());
    }
}
