using Microsoft.Extensions.Logging.Abstractions;
using Quarevio.Core;
using Quarevio.Customer.Endpoint.Connector.Core.Authorization;

namespace Quarevio.Tests.Connector;

/// <summary>J3: when the token cache asks the server for a new token.</summary>
public class TokenCacheTests
{
    private sealed class Clock : ITimeProvider
    {
        public DateTimeOffset UtcNow { get; set; } = new(2024, 1, 1, 12, 0, 0, TimeSpan.Zero);
        public DateTimeOffset Now => UtcNow;
    }

    [Theory]
    [InlineData(3600, 3299, false)] // still more than five minutes left
    [InlineData(3600, 3301, true)]  // inside the five-minute safety interval
    [InlineData(3600, -1000, true)] // clock moved back: expiry further ahead than the token's lifetime
    [InlineData(200, 0, true)]      // lifetime shorter than the safety interval
    public async Task Token_is_renewed_near_expiry_or_when_the_clock_moved_back(int expiresIn, int secondsLater, bool renewed)
    {
        var clock = new Clock();
        using var cache = new TokenCache(clock, NullLogger<TokenCache>.Instance);
        int requests = 0;
        Task<TokenContainer> Request(CancellationToken _) =>
            Task.FromResult(new TokenContainer($"token-{++requests}", clock.UtcNow.AddSeconds(expiresIn), expiresIn));

        await cache.GetOrAddAsync(Request, CancellationToken.None);
        clock.UtcNow = clock.UtcNow.AddSeconds(secondsLater);
        var token = await cache.GetOrAddAsync(Request, CancellationToken.None);

        Assert.Equal(renewed ? "token-2" : "token-1", token);
    }
}
