using Microsoft.Graph;

namespace Quarevio.Office365.Authentication.Graph
{
    public static class GraphExtensions
    {
        /// <summary>
        /// Sets the retry handler's maximum to zero for this request only, so a failure is returned
        /// at once.
        /// </summary>
        public static T DisableRetry<T>(this T iBaseRequest) where T : IBaseRequest
        {
            iBaseRequest.MiddlewareOptions.Add(
                typeof(RetryHandlerOption).ToString(),
                new RetryHandlerOption { MaxRetry = 0 });
            return iBaseRequest;
        }
    }
}
