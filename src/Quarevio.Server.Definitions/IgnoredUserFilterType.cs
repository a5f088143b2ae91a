namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Stored as a byte, so values must stay within 0..255.
    /// </summary>
    public enum IgnoredUserFilterType : byte
    {
        /// <summary>
        /// The text is built-in sid prefix, for example 1xx search to all users with SID starting with '1xx'
        /// </summary>
        SidPrefix = 0,
        /// <summary>
        /// The text is a custom login/username prefix, for example (acme-) filters users that have login starting with this text.
        /// </summary>
        LoginPrefix = 1,
    }
}
