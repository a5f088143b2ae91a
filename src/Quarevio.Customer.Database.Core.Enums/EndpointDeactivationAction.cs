namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains endpoint activation action.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum EndpointDeactivationAction
    {
        /// <summary>
        /// Zero activates, so a default value means an active endpoint.
        /// </summary>
        Activate = 0,
        Deactivate = 1,
        HardDeactivate = 2,
    }
}
