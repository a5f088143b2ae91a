namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains cloud storage types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum CloudType
    {
        /// <summary>
        /// Zero is GoogleDrive, not unknown; Last is the count of real types, so add new types
        /// before it and raise Last.
        /// </summary>
        GoogleDrive = 0,
        DropBox = 1,
        OneDrivePersonal = 2,
        BoxSync = 3,
        OneDriveBussiness = 4,
        Sharepoint = 5,
        Last = 6,
    }
}
