/*
 * Groups snapshot models an endpoint reports about itself: unsigned figures for its database, log
 * and dump files, the Outlook add-ins per user, and a PC summary. That summary covers OS,
 * versions, service status, .NET runtime health and lists of application names. Nearly every value
 * is nullable, so a partial snapshot can be sent with unknown fields left null.
 */
using Quarevio.Server.Definitions;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Environment
{
    /// <summary>
    /// Each field is an optional unsigned figure for one file or group of files; null leaves that
    /// figure unset.
    /// </summary>
    public class FilesInfoSetModel
    {
        public ulong? DbCategory { get; set; }
        public ulong? DbDebug { get; set; }
        public ulong? DbLocal { get; set; }
        public ulong? DebugLog { get; set; }
        public ulong? ServiceLastRun { get; set; }
        public ulong? ServiceAll { get; set; }
        public ulong? LogsAll { get; set; }
        public ulong? AgentLastRun { get; set; }
        public ulong? AgentAll { get; set; }
        public ulong? DumpsUser { get; set; }
        public ulong? DumpsClient { get; set; }
        public ulong? DumpsAgent { get; set; }
    }

    public class OutlookAddinModel
    {
        public string UserSid { get; set; } = null!;
        public OutlookClientType OutlookClientType { get; set; }
        public string AddinVersion { get; set; } = null!;
        public DateTimeOffset Timestamp { get; set; }
    }

    public class OutlookAddinsSetModel
    {
        /// <summary>
        /// This list starts null, unlike the list defaults in some other set models, so a reader
        /// must check for null before enumerating.
        /// </summary>
        public List<OutlookAddinModel> Addins { get; set; }
    }

    public class PcInfoSetModel
    {
        public string? SemverAgent { get; set; }
        public string? SemverClient { get; set; }
        public OperatingSystemVersion? OperatingSystem { get; set; }
        public OperatingSystemProduct? OperatingSystemProductType { get; set; }
        public OperatingSystemPlatform? Platform { get; set; }
        public int? ServicePack { get; set; }
        public int? BuildNumber { get; set; }
        public byte[]? IPAddress { get; set; }
        public string? RedirectAddress { get; set; }
        public bool? IsServiceInstalled { get; set; }
        public bool? IsServiceRunning { get; set; }
        public ComputerType? ComputerType { get; set; }
        public DotNetRuntimeHealth? DotNetHealth { get; set; }
        /// <summary>
        /// DotNetRuntimeComponents, ConflictApps and MissingApps are sequences that may be null as
        /// well as empty.
        /// </summary>
        public IEnumerable<DotNetRuntimeComponentInfo>? DotNetRuntimeComponents { get; set; }
        public IEnumerable<string>? ConflictApps { get; set; }
        public IEnumerable<string>? MissingApps { get; set; }
    }

    /// <summary>
    /// Installed is nullable while Type and Resolved are not, so a component can be listed without
    /// an installed value.
    /// </summary>
    public class DotNetRuntimeComponentInfo
    {
        public string Type { get; set; } = null!;
        public string Resolved { get; set; } = null!;
        public string? Installed { get; set; }
    }
}
