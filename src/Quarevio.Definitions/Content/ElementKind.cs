/*
 * Kinds of policy element, each serialized through a lowercase EnumMember string that can differ
 * from the member name: AppCategory becomes "appexport", FilePath becomes "path" and Website
 * becomes "web".
 */
using System.Runtime.Serialization;
using Quarevio.Attributes;

namespace Quarevio.Definitions.Content
{
    [CppEnumExport(CustomName = "ElementKind")]
    public enum ElementKind
    {
        /// <summary>
        /// The zero value serializes as "unknown", not by its member name.
        /// </summary>
        [EnumMember(Value = "unknown")]
        NotInitialized = 0,

        [EnumMember(Value = "algorithm")]
        Algorithm = 1,

        [EnumMember(Value = "keyword")]
        Keyword = 2,

        [EnumMember(Value = "regex")]
        Regex = 3,

        [EnumMember(Value = "dictionary")]
        Dictionary = 4,

        [EnumMember(Value = "appexport")]
        AppCategory = 5,

        [EnumMember(Value = "path")]
        FilePath = 6,

        [EnumMember(Value = "web")]
        Website = 7,

        [EnumMember(Value = "filetype")]
        FileType = 8,

        [EnumMember(Value = "metadata")]
        Metadata = 9,

        [EnumMember(Value = "unsupportedcontent")]
        UnsupportedContent = 10,

        [EnumMember(Value = "usertag")]
        UserTag = 11,

        /// <summary>
        /// Value 12 is unused: the numbering jumps from UserTag's 11 to 13.
        /// </summary>
        [EnumMember(Value = "smarttag")]
        SmartTag = 13,

        [EnumMember(Value = "filename")]
        FileName = 14
    }
}
