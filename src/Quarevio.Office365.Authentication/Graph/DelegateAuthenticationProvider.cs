using Microsoft.Graph;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Authentication;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Office365.Authentication.Graph
{
    /// <summary>
    /// Authenticates each Graph request through a delegate, as Graph v4's DelegateAuthenticationProvider did; a failure
    /// in the delegate reaches the caller as a ServiceException holding it, as Graph v4 reported it.
    /// </summary>
    public class DelegateAuthenticationProvider : IAuthenticationProvider
    {
        private readonly Func<RequestInformation, Task> _authenticateRequestAsyncDelegate;

        public DelegateAuthenticationProvider(Func<RequestInformation, Task> authenticateRequestAsyncDelegate)
        {
            _authenticateRequestAsyncDelegate = authenticateRequestAsyncDelegate;
        }

        public async Task AuthenticateRequestAsync(RequestInformation request, Dictionary<string, object> additionalAuthenticationContext = null, CancellationToken cancellationToken = default)
        {
            try
            {
                await _authenticateRequestAsyncDelegate(request).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is not ServiceException)
            {
                throw new ServiceException("An error occurred sending the request.", ex);
            }
        }
    }
}
