namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains operation types for policies and logging tables.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum OperationType
    {
        /// <summary>
        /// Zero means every operation, so an unset value would read as All.
        /// </summary>
        All = 0,
        Open = 1,
        Copy = 2,
        Move = 3,
        Delete = 4,
        Print = 5,
        Screenshot = 6,
        Clipboard = 7,
        Burning = 8,
        Email = 9,
        Write = 10,
        Read = 11,
        Create = 12,
        FTP = 13,
        WebDownload = 14,
        OtfClassification = 15,
        Rename = 16,
        VirtualPrint = 17,
        WebUpload = 18,
        IMSend = 19,
        IMReceive = 20,
    }
}
