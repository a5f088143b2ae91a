using System.Threading.Tasks;

namespace Quarevio.Office365.Common.Errors;

/// <summary>
/// Reads and records the health of each credential the integration depends on, one state per
/// credential kind.
/// </summary>
public interface IErrorStateManager
{
    /// <summary>
    /// Gets state of Azure app used for management API and all of the synchronization.
    /// </summary>
    Task<Office365CredentialsStates> GetAzureAppStateAsync();

    /// <summary>
    /// Gets state of account used for account synchronization.
    /// </summary>
    Task<ServiceAccountStates> GetServiceAccountStateAsync();

    /// <summary>
    /// Gets state of PowerShell account used for policies synchronization.
    /// </summary>
    Task<PowerShellCredentialStates> GetPowerShellStateAsync();

    /// <summary>
    /// Gets state of Azure App used for mail rules.
    /// </summary>
    Task<ExchangeMailRulesStates> GetExchangeRulesStateAsync();

    /// <summary>
    /// Sets state of Azure app used for management API.
    /// </summary>
    Task SetAzureAppStateAsync(Office365CredentialsStates azureAppState);

    /// <summary>
    /// Sets state account used for account synchronization.
    /// </summary>
    Task SetServiceAccountStateAsync(ServiceAccountStates serviceAccountState);

    /// <summary>
    /// Sets state of PowerShell account used for policies synchronization.
    /// </summary>
    Task SetPowerShellStateAsync(PowerShellCredentialStates powerShellState);

    /// <summary>
    /// Sets state of rules in exchange.
    /// </summary>
    Task SetExchangeMailRulesStateAsync(ExchangeMailRulesStates exchangeMailRulesState);
}

/// <summary>
/// Defines errors caused by failures either with authorization to particular scope or configuration on Office365.
/// </summary>
[System.Flags]
public enum Office365CredentialsStates
{
    /// <summary>
    /// None means no state has been recorded yet, which is different from Valid.
    /// </summary>
    None = 0,
    /// <summary>
    /// Synchronization works as expected.
    /// </summary>
    Valid = 1 << 0,
    /// <summary>
    /// Unknown error occured during acquiring Azure app credentials.
    /// </summary>
    GeneralError = 1 << 1,
    /// <summary>
    /// Permissions error on Azure Security and compliance center portal (e.g. unauthorized error code 401).
    /// </summary>
    MissingPermissionsUnifiedAudit = 1 << 2,
    /// <summary>
    /// Permissions error in User synchronizer.
    /// </summary>
    MissingPermissionsUserSync = 1 << 3,
    /// <summary>
    /// Permissions error in exchange mail rules synchronizer.
    /// </summary>
    MissingPermissionsExchangeLogs = 1 << 4,
    /// <summary>
    /// Permissions error in exchange policies synchronizer.
    /// </summary>
    MissingPermissionsExchangePolicies = 1 << 5,
}

/// <summary>
/// Defines errors based on failure of user authorization to particular scopes and roles.
/// </summary>
[System.Flags]
public enum ServiceAccountStates
{
    /// <summary>
    /// Values are powers of two so states combine with bitwise OR; test them with HasFlag, not
    /// equality.
    /// </summary>
    None = 0,
    /// <summary>
    /// Synchronization works as expected.
    /// </summary>
    Valid = 1 << 0,
    /// <summary>
    /// Unknown error occured while acquiring user credentials.
    /// </summary>
    GeneralError = 1 << 1,
    /// <summary>
    /// Permissions error on Azure Security and compliance center portal (e.g. unauthorized error code 401)
    /// </summary>
    MissingAccountRole = 1 << 2,
}

[System.Flags]
public enum PowerShellCredentialStates
{
    /// <summary>
    /// BasicAuthenticationDisabled may be set together with GeneralError as a more specific cause.
    /// </summary>
    None = 0,
    /// <summary>
    /// Office365 API works as expected.
    /// </summary>
    Valid = 1 << 0,
    /// <summary>
    /// Unknown error occurred while acquiring user credentials.
    /// </summary>
    GeneralError = 1 << 1,
    /// <summary>
    /// Stricter version of general error.
    /// Basic authentication to PowerShell is disabled.
    /// </summary>
    BasicAuthenticationDisabled = 1 << 2
}

[System.Flags]
public enum ExchangeMailRulesStates
{
    /// <summary>
    /// Each new member must take the next unused bit so it does not overlap existing flags.
    /// </summary>
    None = 0,
    /// <summary>
    /// Rules are valid and Exchange synchronizer works as expected.
    /// </summary>
    Valid = 1 << 0,
    /// <summary>
    /// Unknown error occurred when applying exchange rules.
    /// </summary>
    GeneralError = 1 << 1,
    /// <summary>
    /// Bit value 4; it can be combined with GeneralError when both apply.
    /// </summary>
    TooManyRules = 1 << 2
}
