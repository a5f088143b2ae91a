/*
 * Bundles the settings an adapter factory needs: endpoint kind, API base address, client
 * credentials, machine name and identities, client and connector versions, operating system
 * version and family, and an optional restart time. Every property is get-only and assigned once
 * in the constructor. The constructor only checks references for null and stores every other value
 * as passed.
 */
using System;
using Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Enums;

namespace Quarevio.Customer.Endpoint.LegacyApiAdapter.ContractV7.Models
{
    /// <summary>
    /// Immutable settings handed to the adapter factory. Every reference argument but pcIdentity and
    /// installationIdentity is required; a null throws ArgumentNullException.
    /// </summary>
    public class PluginConfiguration
    {
        public PluginEndpointType EndpointType { get; }

        public Uri BaseApiUri { get; }

        public string ClientId { get; }

        public string ClientSecret { get; }

        public string PcIdentity { get; }

        public string InstallationIdentity { get; }

        public string PcName { get; }

        public string ClientVersion { get; }

        public string ConnectorVersion { get; }

        public PluginOperatingSystemVersion OperatingSystemVersion { get; }

        public PluginOperatingSystemArchitecture OperatingSystemArchitecture { get; }

        /// <summary>
        /// Nullable and never checked, so a null is stored and readers must test HasValue.
        /// </summary>
        public DateTimeOffset? RestartTimestamp { get; }

        public PluginConfiguration(
            PluginEndpointType endpointType,
            Uri baseApiUri,
            string clientId,
            string clientSecret,
            string pcIdentity,
            string installationIdentity,
            string pcName,
            string clientVersion,
            string connectorVersion,
            PluginOperatingSystemVersion operatingSystemVersion,
            PluginOperatingSystemArchitecture operatingSystemArchitecture,
            DateTimeOffset? restartTimestamp
            )
        {
            // Enums are not range-checked; for example, an EndpointType of 0 names no member but
            // is stored unchanged.
            EndpointType = endpointType;
            // Checks run in parameter order, so if baseApiUri and clientId are both null, the
            // exception names baseApiUri.
            BaseApiUri = baseApiUri ?? throw new ArgumentNullException(nameof(baseApiUri));
            ClientId = clientId ?? throw new ArgumentNullException(nameof(clientId));
            ClientSecret = clientSecret ?? throw new ArgumentNullException(nameof(clientSecret));
            // PcIdentity and InstallationIdentity are the only strings left unchecked, so they may be
            // null and readers must allow for that.
            PcIdentity = pcIdentity;
            InstallationIdentity = installationIdentity;
            // Only null is rejected; an empty or whitespace string passes and is stored.
            PcName = pcName ?? throw new ArgumentNullException(nameof(pcName));
            ClientVersion = clientVersion ?? throw new ArgumentNullException(nameof(clientVersion));
            ConnectorVersion = connectorVersion ?? throw new ArgumentNullException(nameof(connectorVersion));
            OperatingSystemVersion = operatingSystemVersion;
            OperatingSystemArchitecture = operatingSystemArchitecture;
            RestartTimestamp = restartTimestamp;
        }
    }
}
