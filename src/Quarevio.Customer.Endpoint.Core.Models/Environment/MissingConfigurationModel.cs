/*
 * Plain data holder pairing a configuration name with a severity value; both properties are freely
 * settable, and neither is validated or given a default.
 */
using System;
using Quarevio.Customer.Database.Core.Enums;

namespace Quarevio.Customer.Endpoint.Core.Models.Environment;

public class MissingConfigurationModel
{
    public string ConfigurationName { get; set; }
    public EndpointSoftwareIssueSeverity Severity { get; set; }
}
