namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains types of file operation source and target paths.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum FileOperationPathType
    {
        /// <summary>
        /// Unknown is -1 and All is 0, so zero means every path type, not "not set".
        /// </summary>
        Unknown = -1,
        All = 0,
        Local = 1,
        ExternUsb = 2,
        Network = 3,
        Ftp = 4,
        ExternCdDvd = 5,
        ExternOther = 6,
        Rdp = 7,
        GoogleDrive = 8,
        OneDrivePersonal = 9,
        Dropbox = 10,
        Cloudbox = 11,
        CloudDrive = 12,
        Web = 13,
        OneDriveBussiness = 14,
        Sharepoint = 15,
        /// <summary>
        /// Values are shared with stored policies, so numbers must stay fixed even where names are
        /// misspelt.
        /// </summary>
        Email=16,
        WebMail=17,
        Im=18,
        Fileshare = 19,
        Mobile = 20,
    }
}
