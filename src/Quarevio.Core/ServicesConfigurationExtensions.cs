/*
 * Registers the core utility services. The sleep provider uses TryAdd so that a registration made
 * elsewhere, such as by AddTimerService, is not duplicated.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Quarevio.Core.Compression;

namespace Quarevio.Core;

public static class ServicesConfigurationExtensions
{
    public static void AddCoreServices(this IServiceCollection services)
    {
        services.AddScoped<IZipService, ZipService>();
        services.AddScoped<ITimeProvider, TimeProvider>();
        services.TryAddSingleton<ISleepProvider, SleepProvider>();
    }
}
