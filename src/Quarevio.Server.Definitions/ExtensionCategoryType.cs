/*
 * File extension categories. Apart from Unknown, every value lies in a seven-digit band starting
 * at 2000200.
 */
namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Enumeration of extension categories according to IANA assignments: https://www.iana.org/assignments/media-types/media-types.xhtml#text
    /// </summary>
    public enum ExtensionCategoryType
    {
        /// <summary>
        /// Unknown is 1, not 0, so default(ExtensionCategoryType) is the unnamed value 0 rather
        /// than Unknown.
        /// </summary>
        Unknown = 1,
        TextFiles = 2000200,
        AudioFiles = 2000202,
        VideoFiles = 2000203,
        D3ImageFiles = 2000204,
        ImageFiles = 2000205,
        SpreadsheetFiles = 2000208,
        ExecutableFiles = 2000210,
        CADFiles = 2000212,
        WebFiles = 2000214,
        SystemFiles = 2000217,
        CompressedFiles = 2000220,
        DiskImageFiles = 2000221,
        EbookFiles = 2000229,
        PresentationFiles = 2000230
    }
}
