namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains file extension category types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum ExtensionCategoryType
    {
        /// <summary>
        /// The numbers also feed Category.GetStringId, so changing one changes its ten-digit string
        /// key; for example, TextFiles becomes "0002000200".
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
