namespace Quarevio.Server.Definitions.DataClassification
{
    /// <summary>
    /// Unknown is first, so it has value zero and is what an unset field of this type holds.
    /// </summary>
    public enum DataConditionType
    {
        /// <summary>
        /// Default for items where DataConditionType is not explicitly specified by user.
        /// </summary>
        Unknown,
        /// <summary>
        /// Inserting a kind here would shift the numeric value of every kind below it.
        /// </summary>
        Predefined,
        Keyword,
        Regex,
        Dictionary,
        ApplicationCategory,
        FilePath,
        Website,
        File,
        Metadata,
        UnsupportedContent,
        Label,
        Download,
        SmartTag,
        FileName,
    }
}
