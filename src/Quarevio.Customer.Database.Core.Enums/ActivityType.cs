namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains computer and user activity types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum ActivityType
    {
        /// <summary>
        /// Start and end events come in pairs, such as CompSleep (9) and CompSleepEnd (10).
        /// </summary>
        Unknown = 0,
        CompStartup = 1,
        CompShutdown = 2,
        UserLogin = 3,
        UserLogout = 4,
        UserLocked = 5,
        UserUnlocked = 6,
        CompInactive = 7,
        CompInactiveEnd = 8,
        CompSleep = 9,
        CompSleepEnd = 10,
    }
}
