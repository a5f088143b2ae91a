using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;

namespace Quarevio.Logging.MicrosoftLogging
{
    public static class MicrosoftLoggerExtensions
    {
        public static ILoggingBuilder AddQuarevio(this ILoggingBuilder builder)
        {
            // TryAddEnumerable skips the add when this provider type is already registered, so
            // calling AddQuarevio twice does not log each message twice.
            builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<ILoggerProvider, MicrosoftLoggerProvider>());
            return builder;
        }
    }
}
