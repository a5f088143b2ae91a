/*
 * Describes a downloadable connector package: its entry assembly, version, optional expiry,
 * download location, SHA-256 hash, size in bytes and a configuration JSON string.
 */
using System;

namespace Quarevio.Customer.Endpoint.Core.Models.Bootstrap;

public class ConnectorModel
{
    public string EntryDll { get; set; }
    public string Version { get; set; }

    /// <summary>
    /// Null when the package carries no expiry.
    /// </summary>
    public DateTimeOffset? Expires { get; set; }

    public string FileUrl { get; set; }

    public string Sha256Hash { get; set; }

    public long SizeInBytes { get; set; }

    public string ConfigurationJson { get; set; }
}
