namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Severity of an endpoint software issue, ranked from Low 0 to High 2.
    /// </summary>
    public enum EndpointSoftwareIssueSeverity
    {
        Low = 0,
        Medium = 1,
        High = 2
    }
}
