namespace Quarevio.Core
{
    /// <summary>
    /// Full is 0, so a default or unset value reads as Full.
    /// </summary>
    public enum SubscriptionType
    {
        // Note: do not modify these values! (or all references), it's used in server.
        Full = 0,
        Demo = 1,
        NotForResale = 2,
        Trial = 3
    }
}
