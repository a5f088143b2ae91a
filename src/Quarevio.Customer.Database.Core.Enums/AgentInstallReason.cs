namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Represents when the install of the Agent process fails. What was the error.
    /// </summary>
    /// <remarks>
    ///  This enum must be in sync with AgentInstall (NET) AgentInstallReason with only difference of prefixes.
    /// </remarks>
    public enum AgentInstallReason
    {
        /// <summary>
        /// Error prefix is missing, because this constant have been initially introduced.
        /// </summary>
        GeneralError = 0,
        /// <summary>
        /// Certification is not supported.
        /// </summary>
        CertNotSupported = 1,
        /// <summary>
        /// .NET is missing.
        /// </summary>
        DotNetMissing = 2,
        /// <summary>
        /// There are some conflicts on endpoint that forbids installation.
        /// </summary>
        Conflicts = 3,
    }
}
