namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains calculated base data source (origin) for a event.
    /// This enum must be used on both endpoint and server.
    /// </summary>
    public enum DataCategoryType
    {
        /// <summary>
        /// Shared by endpoint and server; keep the numbers stable and add new members only at
        /// unused values.
        /// </summary>
        Unknown = 0,
        Context = 1,
        Content = 2,
        ThirdParty = 3,
        ProtectedApp = 4,
        AllData = 5,
        FileProperties = 6,
    }
}
