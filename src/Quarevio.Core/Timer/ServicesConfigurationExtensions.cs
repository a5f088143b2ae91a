/*
 * Registers a TimerService subclass as a hosted service and adds the sleep provider only if none
 * is registered yet. It returns the collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Quarevio.Core.Timer;

public static class ServicesConfigurationExtensions
{
    public static IServiceCollection AddTimerService<T>(this IServiceCollection services) where T : TimerService
    {
        services.TryAddSingleton<ISleepProvider, SleepProvider>();
        services.AddHostedService<T>();
        return services;
    }
}
