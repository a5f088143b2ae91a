using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using Quarevio.Core.Parsing.Models;
using Quarevio.Server.Definitions;

namespace Quarevio.Core.Parsing;

public static class PathParser
{
    private const char WindowsPathSeparator = '\\';
    private const char UnixPathSeparator = '/';
    private const int BluetoothAddressStringLength = 12;

    private const string UsbDevicePathPattern = @"^USB\\VID_([^&]*)&PID_([^\\]*)\\(.*)$";

    private const string PciDevicePathPattern = @"^PCI\\VEN_([^&]*)&DEV_([^\\]*)\\(.*)$";

    private const string AppleVendorId = "05ac";

    /// <summary>
    /// Extracts the filename from path.
    /// </summary>
    /// <param name="path">Full path.</param>
    /// <returns>Filename or null.</returns>
    [return: NotNullIfNotNull(nameof(path))]
    public static string GetFileName(string path)
    {
        if (path == null)
        {
            return null;
        }

        // Both separators count on every OS: "C:\dir/file.txt" gives "file.txt", and a trailing
        // separator gives empty.
        int separatorIndex = LastSeparatorIndex(path);
        return separatorIndex < 0 ? path : path.Substring(separatorIndex + 1);
    }

    /// <summary>
    /// Extracts the file extension from path.
    /// </summary>
    /// <param name="path">Full path.</param>
    /// <returns>File extension or null.</returns>
    [return: NotNullIfNotNull(nameof(path))]
    public static string GetExtension(string path)
    {
        if (path == null)
        {
            return null;
        }
        string file = GetFileName(path);
        int lastDotIndex = file.LastIndexOf('.');
        // The dot is kept; a trailing dot gives empty, and ".bashrc" is all extension.
        return lastDotIndex >= 0 && lastDotIndex != file.Length - 1 ? file.Substring(lastDotIndex) : string.Empty;
    }

    /// <summary>
    /// Extracts the filename without extension from path.
    /// </summary>
    /// <param name="path">Full path.</param>
    /// <returns>Filename without extension or null.</returns>
    [return: NotNullIfNotNull(nameof(path))]
    public static string GetFileNameWithoutExtension(string path)
    {
        if (path == null)
        {
            return null;
        }
        string file = GetFileName(path);
        int lastDotIndex = file.LastIndexOf('.');
        // Cuts at the last dot even when it ends or starts the name: "file." gives "file",
        // ".bashrc" gives empty.
        return lastDotIndex >= 0 ? file.Substring(0, lastDotIndex) : file;
    }

    private static int LastSeparatorIndex(string path)
    {
        for (int index = path.Length - 1; index >= 0; index--)
        {
            if (path[index] == UnixPathSeparator || path[index] == WindowsPathSeparator)
            {
                return index;
            }
        }
        return -1;
    }

    /// <summary>
    /// Gets the root path from an absolute path including UNC or MAC path.
    /// </summary>
    /// <param name="path">Full path.</param>
    /// <returns>Root path or empty.</returns>
    public static string PathGetRootPath(string path)
    {
        // params check
        if (string.IsNullOrEmpty(path))
        {
            return string.Empty;
        }
        // return <x>:\ for normal file paths
        if (path.Length >= 6 && path.StartsWith(@"\\?\") && path[5] == ':')
        {
            return path[4] + @":\";
        }
        // Any ':' as second character counts as a drive: "C:file" gives "C:\".
        if (path.Length >= 2 && path[1] == ':')
        {
            return path[0] + @":\";
        }
        // test if UNC path and pick its separator
        char sepChar;
        if (IsWinUNCPath(path))
        {
            sepChar = WindowsPathSeparator;
        }
        else if (IsUNIXUNCPath(path))
        {
            sepChar = UnixPathSeparator;
        }
        else
        {
            return string.Empty;
        }

        // count separators
        int pathParts = 0;
        int index = 0;
        string subPath = string.Empty;
        // Stops after the fourth separator: "\\srv\share\dir" gives "\\srv\share\".
        while (pathParts <= 3 && index < path.Length)
        {
            subPath += path[index];
            if (path[index] == sepChar)
            {
                pathParts++;
            }
            index++;
        }
        // return UNC part of the path
        if (pathParts <= 2)
        {
            return string.Empty;
        }
        if (pathParts == 3)
        {
            // Exactly three means the share had no trailing separator, so one is added.
            subPath += sepChar;
        }
        return subPath;
    }

    /// <summary>
    /// Parses given instance path (device path from registry) and returns parsed usb/pci device path or null.
    /// </summary>
    public static DevicePath ParseDevicePath(string instancePath, DeviceType deviceType)
    {
        // Example: "USB\VID_1234&PID_5678\SN01" gives vendor 1234, product 5678, serial SN01.
        DevicePath result = ParseDevicePath(instancePath, UsbDevicePathPattern);
        if (result == null || result.VendorId == null && result.ProductId == null)
        {
            result = ParseDevicePath(instancePath, PciDevicePathPattern);
            if (result != null)
            {
                // Serial is not kept when the second pattern matched.
                result.Serial = null;
            }
        }
        // CollectionIDs (Apple devices) may not have the USB path, but vendorId is always Apple.
        if (result == null && deviceType == DeviceType.COLLECTIONID)
        {
            // The whole instance path becomes the serial.
            result = new DevicePath(AppleVendorId, null, instancePath);
        }
        return result;
    }

    public static string ParseBluetoothPath(string instancePath)
    {
        const int bluetoothPathLength = 24;
        // Only 24-character paths are accepted; the first 12 characters are the "BTHENUM\DEV_"
        // prefix, and the other 12 are returned upper-cased.
        if (string.IsNullOrEmpty(instancePath) || instancePath.Length != bluetoothPathLength)
        {
            return null;
        }
        string upperInstancePath = instancePath.ToUpper();
        if (!upperInstancePath.StartsWith(@"BTHENUM\DEV_"))
        {
            return null;
        }
        return upperInstancePath.Substring(BluetoothAddressStringLength);
    }

    /// <summary>
    /// Returns true when the given path is an UNC path using the windows path separator.
    /// </summary>
    private static bool IsWinUNCPath(string path)
    {
        return path.StartsWith(@"\\") && path.Length > 2;
    }

    /// <summary>
    /// Returns true when the given path is an UNC path using the UNIX path separator.
    /// </summary>
    private static bool IsUNIXUNCPath(string path)
    {
        return path.StartsWith("//") && path.Length > 2;
    }

    private static DevicePath ParseDevicePath(string instancePath, string pattern)
    {
        MatchCollection matches = Regex.Matches(instancePath, pattern);
        // Exactly one match is required; otherwise null.
        return matches.Count != 1 ? null : new DevicePath(matches[0].Groups[1].Value, matches[0].Groups[2].Value, matches[0].Groups[3].Value);
    }
}
