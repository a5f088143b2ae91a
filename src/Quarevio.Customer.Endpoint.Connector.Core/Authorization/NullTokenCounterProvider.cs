namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

/// <summary>
/// Token counter provider that never provides a counter.
/// </summary>
public sealed class NullTokenCounterProvider : ITokenCounterProvider
{
    /// <summary>
    /// Always returns false with counter 0, so callers must check the result before using the
    /// counter.
    /// </summary>
    public bool TryGetNextCounter(out long counter)
    {
        counter = 0;
        return false;
    }
}
