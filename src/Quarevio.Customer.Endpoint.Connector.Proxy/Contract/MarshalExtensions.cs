/*
 * Converts bootstrap-side enums and configuration into the ContractV7 plugin model types. The
 * three enum overloads map each source value to the same-named target value and throw
 * ArgumentOutOfRangeException for any value that has no case. The configuration overload calls
 * those overloads for endpoint type, operating system version and platform, and passes the
 * remaining fields through as they are. It also adds the connector version supplied by the caller.
 * A failed enum mapping therefore surfaces from the configuration overload before any
 * PluginConfiguration exists.
 */
using System;
using Quarevio.Customer.Endpoint.Connector.Bootstrap.Configuration;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Models;
using Quarevio.Server.Definitions;
using Enums = Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Enums;

namespace Quarevio.Customer.Endpoint.Connector.Proxy.Contract
{
    internal static class MarshalExtensions
    {
        /// <summary>
        /// Only Agent and Client are accepted; any other EndpointType value is rejected rather than
        /// given a default.
        /// </summary>
        public static Enums.PluginEndpointType Marshal(this EndpointType endpointType)
        {
            // The discard arm catches integers cast to the enum, so (EndpointType)99 throws with
            // the text "Unknown enum value 99".
            return endpointType switch
            {
                EndpointType.Agent => Enums.PluginEndpointType.Agent,
                EndpointType.Client => Enums.PluginEndpointType.Client,
                _ => throw new ArgumentOutOfRangeException($"Unknown enum value {endpointType}")
            };
        }

        /// <summary>
        /// OsUndefined has its own arm and maps to the target OsUndefined, so an undetected
        /// platform passes through as a value instead of throwing.
        /// </summary>
        public static Enums.PluginOperatingSystemArchitecture Marshal(this OperatingSystemPlatform platform)
        {
            return platform switch
            {
                OperatingSystemPlatform.OsUndefined => Enums.PluginOperatingSystemArchitecture.OsUndefined,
                OperatingSystemPlatform.OsLinux => Enums.PluginOperatingSystemArchitecture.OsLinux,
                OperatingSystemPlatform.OsWindows => Enums.PluginOperatingSystemArchitecture.OsWindows,
                OperatingSystemPlatform.OsMacOs => Enums.PluginOperatingSystemArchitecture.OsMacOs,
                _ => throw new ArgumentOutOfRangeException($"Unknown enum value {platform}")
            };
        }

        /// <summary>
        /// A value added to OperatingSystemVersion compiles without a matching arm here, but
        /// Marshal then throws at runtime for it until an arm is written.
        /// </summary>
        public static Enums.PluginOperatingSystemVersion Marshal(this OperatingSystemVersion version)
        {
            // Each arm maps by identical member name, so correctness depends on the target enum
            // keeping matching names, not matching numeric values.
            return version switch
            {
                OperatingSystemVersion.OsUndefined => Enums.PluginOperatingSystemVersion.OsUndefined,
                OperatingSystemVersion.OsWindowsXP => Enums.PluginOperatingSystemVersion.OsWindowsXP,
                OperatingSystemVersion.OsWindows7 => Enums.PluginOperatingSystemVersion.OsWindows7,
                OperatingSystemVersion.OsWindows8 => Enums.PluginOperatingSystemVersion.OsWindows8,
                OperatingSystemVersion.OsWindows81 => Enums.PluginOperatingSystemVersion.OsWindows81,
                OperatingSystemVersion.OsWindowsServer2003 => Enums.PluginOperatingSystemVersion.OsWindowsServer2003,
                OperatingSystemVersion.OsWindowsServer2008 => Enums.PluginOperatingSystemVersion.OsWindowsServer2008,
                OperatingSystemVersion.OsWindowsServer2008R2 => Enums.PluginOperatingSystemVersion.OsWindowsServer2008R2,
                OperatingSystemVersion.OsWindowsVista => Enums.PluginOperatingSystemVersion.OsWindowsVista,
                OperatingSystemVersion.OsWindows10 => Enums.PluginOperatingSystemVersion.OsWindows10,
                OperatingSystemVersion.OsWindows11 => Enums.PluginOperatingSystemVersion.OsWindows11,
                OperatingSystemVersion.OsWindowsServer2012 => Enums.PluginOperatingSystemVersion.OsWindowsServer2012,
                OperatingSystemVersion.OsWindowsServer2012R2 => Enums.PluginOperatingSystemVersion.OsWindowsServer2012R2,
                OperatingSystemVersion.OsWindowsServer2016 => Enums.PluginOperatingSystemVersion.OsWindowsServer2016,
                OperatingSystemVersion.OsWindowsServer2019 => Enums.PluginOperatingSystemVersion.OsWindowsServer2019,
                OperatingSystemVersion.OsWindowsServer2022 => Enums.PluginOperatingSystemVersion.OsWindowsServer2022,
                OperatingSystemVersion.OsWindowsServer2025 => Enums.PluginOperatingSystemVersion.OsWindowsServer2025,
                OperatingSystemVersion.OsMacMaverick => Enums.PluginOperatingSystemVersion.OsMacMaverick,
                OperatingSystemVersion.OsMacYosemite => Enums.PluginOperatingSystemVersion.OsMacYosemite,
                OperatingSystemVersion.OsMacElCapitan => Enums.PluginOperatingSystemVersion.OsMacElCapitan,
                OperatingSystemVersion.OsMacSierra => Enums.PluginOperatingSystemVersion.OsMacSierra,
                OperatingSystemVersion.OsMacHighSierra => Enums.PluginOperatingSystemVersion.OsMacHighSierra,
                OperatingSystemVersion.OsMacMojave => Enums.PluginOperatingSystemVersion.OsMacMojave,
                OperatingSystemVersion.OsMacCatalina => Enums.PluginOperatingSystemVersion.OsMacCatalina,
                OperatingSystemVersion.OsMacBigSur => Enums.PluginOperatingSystemVersion.OsMacBigSur,
                OperatingSystemVersion.OsMacMonterey => Enums.PluginOperatingSystemVersion.OsMacMonterey,
                OperatingSystemVersion.OsMacVentura => Enums.PluginOperatingSystemVersion.OsMacVentura,
                OperatingSystemVersion.OsMacSonoma => Enums.PluginOperatingSystemVersion.OsMacSonoma,
                OperatingSystemVersion.OsMacSequoia => Enums.PluginOperatingSystemVersion.OsMacSequoia,
                OperatingSystemVersion.OsMac16 => Enums.PluginOperatingSystemVersion.OsMac16,
                OperatingSystemVersion.OsMac1016 => Enums.PluginOperatingSystemVersion.OsMac1016,
                OperatingSystemVersion.OsMacTahoe => Enums.PluginOperatingSystemVersion.OsMacTahoe,
                OperatingSystemVersion.OsMac27 => Enums.PluginOperatingSystemVersion.OsMac27,
                _ => throw new ArgumentOutOfRangeException($"Unknown enum value {version}")
            };
        }

        /// <summary>
        /// The caller supplies connectorVersion because BootstrapConfiguration does not provide it;
        /// the value is placed between AgentOrClientVersion and the operating system fields.
        /// </summary>
        public static PluginConfiguration Marshal(this BootstrapConfiguration configuration, string connectorVersion)
        {
            // Arguments are positional, so swapping two string fields such as ClientId and
            // ClientSecret would still compile. C# evaluates them left to right, which means an
            // unmapped endpoint type throws before the operating system version or platform is
            // checked.
            return new PluginConfiguration(
                configuration.EndpointType.Marshal(),
                configuration.BaseApiUri,
                configuration.ClientId,
                configuration.ClientSecret,
                configuration.PcIdentity,
                configuration.InstallationIdentity,
                configuration.PcName,
                configuration.AgentOrClientVersion,
                connectorVersion,
                configuration.OperatingSystemVersion.Marshal(),
                configuration.OperatingSystemPlatform.Marshal(),
                configuration.RestartTimestamp
            );
        }
    }
}
