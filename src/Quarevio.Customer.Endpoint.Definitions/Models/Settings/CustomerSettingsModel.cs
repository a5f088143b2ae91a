/*
 * Identifies a customer by required GUIDs, though DatabaseGuid may still be null.
 */
using System;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class CustomerSettingsModel
{
    public required Guid CustomerGuid { get; set; }
    public required Guid? DatabaseGuid { get; set; }
}
