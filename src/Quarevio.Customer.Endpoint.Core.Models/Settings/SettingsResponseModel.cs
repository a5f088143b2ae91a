/*
 * Answers a settings request either with settings or with a missing cache key and a retry delay in
 * milliseconds. All three constructors pass through the JSON constructor.
 */
using Newtonsoft.Json;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings
{
    public class SettingsResponseModel<T> where T : BaseSettingsModel
    {
        public string? MissingCacheKey { get; set; }
        public ulong? RetryAfterInMilliseconds { get; set; }
        public T? Settings { get; set; }

        [JsonConstructor]
        public SettingsResponseModel(string? missingCacheKey, ulong? retryAfterInMilliseconds, T? settings)
        {
            MissingCacheKey = missingCacheKey;
            RetryAfterInMilliseconds = retryAfterInMilliseconds;
            Settings = settings;
        }

        /// <summary>
        /// Builds the reply without settings; for example, a key and 500 give Settings null and
        /// RetryAfterInMilliseconds 500.
        /// </summary>
        public SettingsResponseModel(string? missingCacheKey, ulong? retryAfterInMilliseconds) : this(missingCacheKey, retryAfterInMilliseconds, null)
        {
        }

        public SettingsResponseModel(T settings) : this(null, null, settings)
        {
        }
    }
}
