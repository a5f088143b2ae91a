using Microsoft.Extensions.Logging;

namespace Quarevio.Logging.MicrosoftLogging
{
    /// <summary>
    /// The alias lets configuration refer to this provider as "Quarevio".
    /// </summary>
    [ProviderAlias("Quarevio")]
    public sealed class MicrosoftLoggerProvider : ILoggerProvider
    {
        ILogger ILoggerProvider.CreateLogger(string categoryName)
        {
            return new MicrosoftLogger(categoryName);
        }

        public void Dispose()
        {
        }
    }
}
