namespace Quarevio.Server.Definitions
{
    public enum LicenseType
    {
        /// <summary>
        /// Implicit values 0-3 follow declaration order, so reordering changes stored numbers.
        /// </summary>
        NotExtendingPerpetual, // 0, subscription extending count is lower than conditional value
        NotExtendingSubscription, // 1
        ExtendingPerpetual, // 2, subscription extending count is higher than conditional value
        ExtendingSubscription, // 3
    }
}
