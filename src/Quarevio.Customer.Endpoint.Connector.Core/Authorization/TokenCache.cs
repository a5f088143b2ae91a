/*
 * Holds one token behind a single-slot SemaphoreSlim, so concurrent callers share one refresh
 * instead of each requesting a token. GetOrAddAsync returns the cached value or runs the supplied
 * refresh function under the lock, and ResetAsync clears it under the same lock.
 */
namespace Quarevio.Customer.Endpoint.Connector.Core.Authorization;

using Microsoft.Extensions.Logging;
using Quarevio.Core;
using Quarevio.Core.Concurrency;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Concurrent safe cache for oAuth2.0 tokens.
/// </summary>
public sealed class TokenCache(ITimeProvider timeProvider, ILogger<TokenCache> logger) : ITokenCache, IDisposable
{
	/// <summary>
	/// Tokens count as expired this long before their real expiration. An ExpiresIn of 300 seconds
	/// or less leaves no usable window, so such a token is refreshed on nearly every call.
	/// </summary>
	private static readonly TimeSpan TokenSafetyValidityInterval = TimeSpan.FromMinutes(5);
	private readonly ITimeProvider _timeProvider = timeProvider;
	private readonly ILogger<TokenCache> _logger = logger;

	private TokenContainer? _cachedToken;
	private readonly SemaphoreSlim _cacheLock = new(1, 1);

	/// <inheritdoc />
	public async Task<string> GetOrAddAsync(Func<CancellationToken, Task<TokenContainer>> refreshTokenFunction, CancellationToken cancellationToken)
	{
		_logger.LogTrace($"Executing the {nameof(TokenCache)}.{nameof(GetOrAddAsync)}.");
		var cacheStopwatch = Stopwatch.StartNew();
		// Waiting for the lock ignores cancellation; the caller's token reaches only the refresh
		// function.
		using (var context = await _cacheLock.ClaimAsync(CancellationToken.None))
		{
			cacheStopwatch.Stop();
			_logger.LogTrace("Cache lock claim wait took {0}ms.", cacheStopwatch.ElapsedMilliseconds);
			var now = _timeProvider.UtcNow;
			// The second test catches a clock moved back: for a token with ExpiresIn 3600 fetched
			// at T, it refreshes once now is earlier than T minus 5 minutes. If the refresh
			// throws, the old token stays cached.
			if (_cachedToken is null ||
				(_cachedToken.Expiration - TokenSafetyValidityInterval < now ||
				_cachedToken.Expiration - TokenSafetyValidityInterval > now.AddSeconds(_cachedToken.ExpiresInSeconds)))
			{
				_logger.LogTrace("Calling refreshTokenFunction {0} {1}.", _cachedToken?.Expiration, now);
				_cachedToken = await refreshTokenFunction.Invoke(cancellationToken);
			}
			_logger.LogTrace("TokenCache.GetOrAddAsync has been successfully executed, expiration={expiration}.", _cachedToken.Expiration);

			return _cachedToken.Value;
		}
	}

	/// <inheritdoc />
	public async Task ResetAsync()
	{
		using var context = await _cacheLock.ClaimAsync(CancellationToken.None);
		_cachedToken = null;
	}

	/// <inheritdoc />
	public void Dispose()
	{
		_cacheLock.Dispose();
	}
}
