using System.Runtime.Serialization;
using Quarevio.Attributes;

namespace Quarevio.Definitions.Content
{
    /// <summary>
    /// The value 3 is not used. Members marked Ignore are not sent to C++, so native code sees only
    /// Unknown, Text, Tabular and Code.
    /// </summary>
    public enum FileFormatType
    {
        Unknown = 0,    // Not supported
        Text = 1,   // Common text doc, ans => text
        Tabular = 2,    // Table doc, csv, ans => text
        Code = 4,   // C#, Js, ..., ans => direct process
        [CppEnumValueExport(Ignore = true)]
        Archive = 5,    // .zip, 7zip, ... ans => find valid children and process them
        [CppEnumValueExport(Ignore = true)]
        Plain = 6,
        [CppEnumValueExport(Ignore = true)]
        Image = 7,  // image? ans => no process
        [CppEnumValueExport(Ignore = true)]
        DiskImage = 8,  // .iso, ... ans => no process
        [CppEnumValueExport(Ignore = true)]
        BinaryExecutable = 9,  // .exe, ... ans => no process
        [CppEnumValueExport(Ignore = true)]
        Multimedia = 10, // music, video, .mp4, .mp3, .avi, ... ans => no process
        [CppEnumValueExport(Ignore = true)]
        Skippable = 11
    }

    /// <summary>
    /// Numbered independently of FileFormatType, for example Archive is 4 here and 5 there. Do not
    /// cast between the two.
    /// </summary>
    public enum FileCategory
    {
        [EnumMember(Value = "Unknown")]
        Unknown = 0,
        [EnumMember(Value = "Skippable")]
        Skippable = 1,
        [EnumMember(Value = "RegularDocument")]
        RegularDocument = 2,
        [EnumMember(Value = "SourceCode")]
        SourceCode = 3,
        [EnumMember(Value = "Archive")]
        Archive = 4,
        [EnumMember(Value = "Image")]
        Image = 5,
        [EnumMember(Value = "Tabular")]
        Tabular = 6
    }
}

namespace Quarevio.Definitions
{
    public enum DocumentType
    {
        Unknown,
        WordXml,
        ExcelXml,
        PowerpointXml,
        Pdf,
        ExcelMacroEnabled,
        MSCFB
    }
}
