/*
 * String keys for authorization parameters that describe an endpoint: MSP and customer
 * identifiers, a deletion flag, PC and installation identity, machine name and type, agent,
 * connector and OS versions, deployment id, restart timestamp and token counter.
 */
namespace Quarevio.Customer.Endpoint.Core.Constants;

public static class AuthorizationParameters
{
    public const string MspGuid = "msp_guid";
    public const string CustomerGuid = "customer_guid";
    public const string QuarevioCustomerGuid = "quarevio_customer_guid";
    public const string CustomerIsDeleted = "customer_is_deleted";
    public const string CustomerPcId = "customer_pc_id";
    public const string PcIdentity = "pc_identity";
    public const string InstallationIdentity = "installation_identity";
    public const string PcName = "pc_name";
    public const string EndpointType = "endpoint_type";
    /// <summary>
    /// The constant's name differs from its value: the key string is semver.
    /// </summary>
    public const string AgentOrClientVersion = "semver";
    public const string ConnectorVersion = "connector_version";
    public const string OperatingSystemVersion = "os_version";
    /// <summary>
    /// Named platform, but the stored key is os_architecture.
    /// </summary>
    public const string OperatingSystemPlatform = "os_architecture";
    public const string CustomerVersionDeploymentId = "customer_version_deployment_id";
    public const string RestartTimestamp = "restart_timestamp";
    public const string TokenCounter = "token_counter";
}
