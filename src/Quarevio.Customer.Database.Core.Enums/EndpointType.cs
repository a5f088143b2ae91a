namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains endpoint types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum EndpointType
    {
        /// <summary>
        /// No zero member, so a default value is not a valid endpoint type.
        /// </summary>
        Client = 1,
        Agent = 2
    }
}
