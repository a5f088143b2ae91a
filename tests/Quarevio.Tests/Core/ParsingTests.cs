/*
 * Pins the string parsers for mail addresses, URLs and domains, file and root paths, device and
 * Bluetooth instance paths, and LDAP distinguished names. Most checks are theories whose rows list
 * the edge cases side by side.
 */
using Quarevio.Core.Helpers;
using Quarevio.Core.Parsing;
using Quarevio.Server.Definitions;

namespace Quarevio.Tests.Core;

public class ParsingTests
{
    [Fact]
    public void Mail_addresses_and_domains()
    {
        Assert.Equal("example.com", EmailDomainParser.GetEmailDomain("john@example.com"));
        // The domain comes after the last @, so an @ inside a quoted local part is skipped, and
        // text without @ gives an empty string.
        Assert.Equal("example.com", EmailDomainParser.GetEmailDomain("\"john@home\"@example.com"));
        Assert.Equal(string.Empty, EmailDomainParser.GetEmailDomain("john"));
        Assert.True(MailHelper.IsValid("John@Example.com"));
        Assert.False(MailHelper.IsValid("not an address"));
        // A 300-character local part fails even though the address is otherwise well formed.
        Assert.False(MailHelper.IsValid(new string('a', 300) + "@x.com"));
        // The non-ASCII letter is dropped, not transliterated.
        Assert.Equal("jhn@example.com", MailHelper.SanitizeEmail("jöhn@example.com"));
        Assert.Equal("application/pdf", MailHelper.GetAttachmentContentType(".PDF"));
        Assert.Equal("application/octet-stream", MailHelper.GetAttachmentContentType(".exe"));
    }

    /// <summary>
    /// The level counts labels from the right, and co.uk counts as one label here, so level 2 of
    /// news.bbc.co.uk is bbc.co.uk. A port stays attached, and text without a scheme gives empty.
    /// </summary>
    [Theory]
    [InlineData("https://www.mail.google.com/inbox?x=1", 2, "google.com")]
    [InlineData("http://news.bbc.co.uk/path", 2, "bbc.co.uk")]
    [InlineData("ftp://host.example.com:8080/a", 3, "host.example.com:8080")]
    [InlineData("example.com", 0, "")]
    public void Domain_is_cut_to_the_asked_level(string url, int level, string expected)
    {
        Assert.Equal(expected, UrlParser.GetDomainOnly(url, level));
    }

    [Fact]
    public void Urls_queries_and_punycode()
    {
        Assert.Equal("https://a.com/x", UrlParser.GetUrlWithoutQuery("https://a.com/x?y=1"));
        Assert.Equal("report.pdf", UrlParser.SplitIfIsUriPath("https://a.com/files/report.pdf?x=1"));
        Assert.Equal("C:\\file.txt", UrlParser.SplitIfIsUriPath("C:\\file.txt"));
        Assert.True(UrlHelper.IsValid("example.com/path"));
        // A host needs a dot between labels, so a single label or a trailing dot is refused.
        Assert.False(UrlHelper.IsValid("localhost"));
        Assert.False(UrlHelper.IsValid("host."));
        // The https scheme is added and the host is IDN-encoded; whitespace-only input gives null.
        Assert.Equal("https://xn--mnchen-3ya.de/a", UrlHelper.ToPunycode("münchen.de/a"));
        Assert.Null(UrlHelper.ToPunycode(" "));
        // The www label becomes a wildcard and the path a trailing wildcard; the suffix form drops
        // the leading "*.".
        Assert.Equal("*.example.com/*", DomainHelper.GetPattern("https://www.example.com/"));
        Assert.Equal("example.com/*", DomainHelper.GetPatternSuffix("*.example.com/*"));
        Assert.Null(DomainHelper.GetPattern(""));
    }

    /// <summary>
    /// A name that starts with its only dot is all extension, and a trailing dot gives an empty
    /// extension but is removed from the bare name.
    /// </summary>
    [Theory]
    [InlineData("C:\\dir/file.tar.gz", "file.tar.gz", ".gz", "file.tar")]
    [InlineData("/home/user/.bashrc", ".bashrc", ".bashrc", "")]
    [InlineData("dir\\file.", "file.", "", "file")]
    [InlineData("noext", "noext", "", "noext")]
    public void File_name_parts_on_either_separator(string path, string name, string extension, string withoutExtension)
    {
        Assert.Equal(name, PathParser.GetFileName(path));
        Assert.Equal(extension, PathParser.GetExtension(path));
        Assert.Equal(withoutExtension, PathParser.GetFileNameWithoutExtension(path));
    }

    /// <summary>
    /// The \\?\ prefix is dropped, a UNC root gets a trailing separator even when the input lacks
    /// one, forward slashes are kept, and a server without a share has no root.
    /// </summary>
    [Theory]
    [InlineData("C:\\Windows\\System32", "C:\\")]
    [InlineData("\\\\?\\D:\\data", "D:\\")]
    [InlineData("\\\\server\\share\\dir\\file", "\\\\server\\share\\")]
    [InlineData("\\\\server\\share", "\\\\server\\share\\")]
    [InlineData("//mac/share/x", "//mac/share/")]
    [InlineData("\\\\server", "")]
    [InlineData("relative\\path", "")]
    public void Root_path_of_drives_and_unc_paths(string path, string root)
    {
        Assert.Equal(root, PathParser.PathGetRootPath(path));
    }

    [Fact]
    public void Device_and_bluetooth_paths()
    {
        var usb = PathParser.ParseDevicePath("USB\\VID_05AC&PID_12A8\\SERIAL01", DeviceType.Usb);
        Assert.Equal(("05AC", "12A8", "SERIAL01"), (usb.VendorId, usb.ProductId, usb.Serial));

        // VEN and DEV are read like VID and PID even though the type is Usb, and the third segment
        // here yields no serial.
        var pci = PathParser.ParseDevicePath("PCI\\VEN_8086&DEV_1234\\X", DeviceType.Usb);
        Assert.Equal(("8086", "1234", null), (pci.VendorId, pci.ProductId, pci.Serial));

        // A braced id of the COLLECTIONID type gets vendor 05ac and keeps the whole text as its
        // serial; the same text with type Usb yields null.
        var apple = PathParser.ParseDevicePath("{a1b2}", DeviceType.COLLECTIONID);
        Assert.Equal(("05ac", null, "{a1b2}"), (apple.VendorId, apple.ProductId, apple.Serial));
        Assert.Null(PathParser.ParseDevicePath("{a1b2}", DeviceType.Usb));

        // The prefix matches in any case and the address comes back in upper case; eleven hex
        // digits or another prefix give null.
        Assert.Equal("001122AABBCC", PathParser.ParseBluetoothPath("bthenum\\dev_001122aabbcc"));
        Assert.Null(PathParser.ParseBluetoothPath("BTHENUM\\DEV_001122AABBC"));
        Assert.Null(PathParser.ParseBluetoothPath("USBXXXX\\DEV_001122AABBCC"));
    }

    [Fact]
    public void Distinguished_names_split_from_the_domain_down()
    {
        // Parts run from the joined DC labels down to the CN, with the escaped comma kept inside
        // its name.
        Assert.Equal(new[] { "corp.local", "Sales", "Smith, Bob" },
            ActiveDirectoryHelper.SplitDistinguishedName("CN=Smith\\, Bob,OU=Sales,DC=corp,DC=local"));
    }
}
