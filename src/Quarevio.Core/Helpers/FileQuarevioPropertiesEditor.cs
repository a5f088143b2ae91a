using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Quarevio.Core.Helpers;

/// <summary>
/// Keeps a block of key=value lines after a "[QuarevioProperties]" header at the end of a file and
/// rewrites that block in place, leaving the bytes before it untouched.
/// </summary>
public class FileQuarevioPropertiesEditor
{
    public const string QuarevioHeader = "[QuarevioProperties]";
    public const char PropertiesSeparator = '\n';
    public const char PropertiesAssignment = '=';

    private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();
    private readonly string _path = "";
    private long? _headerIndexFromEnd = null;

    public FileQuarevioPropertiesEditor(string path)
    {
        _path = path;
        LoadProperties();
    }

    private void LoadProperties()
    {
        var propertiesString = GetPropertiesString();
        if (propertiesString == null)
        {
            return;
        }
        // Empty lines are dropped, so a trailing newline does not yield an empty property.
        var props = propertiesString.Split(PropertiesSeparator, StringSplitOptions.RemoveEmptyEntries);
        foreach (var prop in props)
        {
            var keyValue = prop.Split(PropertiesAssignment, 2);
            // A line without '=' is skipped. The value is everything after the first '='.
            if (keyValue.Length == 2)
            {
                AddProperty(keyValue[0], keyValue[1]);
            }
        }
    }

    private string? GetPropertiesString()
    {
        const int REVERSE_COUNT = 1024;
        using var reader = new StreamReader(_path);
        
        // Only the last 1024 bytes are searched, so a header with a longer block after it is not
        // found and the file is treated as having no block.
        if (reader.BaseStream.Length > REVERSE_COUNT)
        {
            reader.BaseStream.Seek(-REVERSE_COUNT, SeekOrigin.End);
        }
        var restString = reader.ReadToEnd();
        var propertiesIndex = restString.IndexOf(QuarevioHeader);
        // Check > 0 because header has to be at least on 2nd line
        if (propertiesIndex <= 0)
        {
            return null;
        }

        // Last char is "\n" (it is new line - line delimiter is not part of string), no need to add 1
        var lastCharLength = 1;

        var props = restString.Substring(propertiesIndex + QuarevioHeader.Length + lastCharLength);
        // Counted in bytes, as Save seeks back by it to land on the header.
        _headerIndexFromEnd = Encoding.UTF8.GetByteCount(props) + QuarevioHeader.Length + lastCharLength;
        return props;
    }

    public void AddProperty(string property, string value)
    {
        // An existing key is overwritten, so duplicate keys in the file keep the last value.
        _properties[property] = value;
    }

    public override string ToString()
    {
        IEnumerable<string> list = _properties.Select(s => $"{s.Key}={s.Value}");
        string props = string.Join(PropertiesSeparator.ToString(), list);
        // Example: {a=1, b=2} gives "[QuarevioProperties]\na=1\nb=2", with no trailing newline.
        return $"{QuarevioHeader}{PropertiesSeparator}{props}";
    }

    public void Save()
    {
        // No preamble: the block is written mid-file, where a UTF-8 BOM would land before the header.
        using var writer = new StreamWriter(File.OpenWrite(_path), new UTF8Encoding(false));

        // With no header found this seeks to the end, so a new block is appended. Otherwise it
        // overwrites from the old header onward.
        long headerPosition = writer.BaseStream.Seek(-_headerIndexFromEnd ?? 0, SeekOrigin.End);
        writer.Write(ToString());
        writer.Flush();
        // Truncates at the end of what was written, so a shorter block leaves no stale tail
        // behind.
        writer.BaseStream.SetLength(writer.BaseStream.Position);
        // The block now runs from the header to the end, so a later Save rewrites it in place.
        _headerIndexFromEnd = writer.BaseStream.Position - headerPosition;
    }

}
