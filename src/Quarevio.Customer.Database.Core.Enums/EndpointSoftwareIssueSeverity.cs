/*
 * Ranks severity by declaration order: Low is 0, Medium 1, High 2.
 */
namespace Quarevio.Customer.Database.Core.Enums;

public enum EndpointSoftwareIssueSeverity
{
    Low,
    Medium,
    High,
}
