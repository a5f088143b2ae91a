/*
 * Error codes grouped by numeric range: request errors start at 0, credential and device-identity
 * errors at 100, installer and dependency errors at 200.
 */
namespace Quarevio.Customer.Endpoint.Core.Models;
public enum ErrorCode
{
    InvalidPayload,
    DeviceNotRegistered,
    InvalidQuery,

    UnsupportedGrantType = 100,
    /// <summary>
    /// Numbering continues implicitly from 100, so InvalidClientId is 101.
    /// </summary>
    InvalidClientId,
    InvalidClientSecret,
    InvalidCredentials,
    InvalidDeviceId,
    InvalidDeviceName,
    InvalidDeviceType,
    InvalidDeviceVersion,
    InvalidOperatingSystemVersion,
    InvalidOperatingSystemPlatform,
    IdentityReassigned,

    NoInstallerTaskRunning = 200,
    UnsupportedSystem,
    UnknownDependency,
    UnsupportedClientVersion
}
