/*
 * Registers one of two implementations for a service depending on whether the deployment is
 * on-premises. Callers pick cloud or on-premises code with one call instead of branching
 * themselves.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Quarevio.Core;

public static class ServiceCollectionExtensions
{
    public static void TryAddScoped<TService, TCloudImplementation, TOnPremImplementation>(
        this IServiceCollection services, bool isOnPremDeployment)
        where TService : class
        where TCloudImplementation : class, TService
        where TOnPremImplementation : class, TService
    {
        // TryAddScoped leaves the collection unchanged when TService already has a registration,
        // so an earlier registration wins.
        if (isOnPremDeployment)
        {
            services.TryAddScoped<TService, TOnPremImplementation>();
        }
        else
        {
            services.TryAddScoped<TService, TCloudImplementation>();
        }
    }

    public static void AddScoped<TService, TCloudImplementation, TOnPremImplementation>(
        this IServiceCollection services, bool isOnPremDeployment)
        where TService : class
        where TCloudImplementation : class, TService
        where TOnPremImplementation : class, TService
    {
        // Unlike the Try variant, this adds a further registration even if one exists; resolving a
        // single TService then yields the last one added.
        if (isOnPremDeployment)
        {
            services.AddScoped<TService, TOnPremImplementation>();
        }
        else
        {
            services.AddScoped<TService, TCloudImplementation>();
        }
    }

    public static void AddSingleton<TService, TCloudImplementation, TOnPremImplementation>(
        this IServiceCollection services, bool isOnPremDeployment)
        where TService : class
        where TCloudImplementation : class, TService
        where TOnPremImplementation : class, TService
    {
        // The singleton is created once by the root provider and shared by every scope.
        if (isOnPremDeployment)
        {
            services.AddSingleton<TService, TOnPremImplementation>();
        }
        else
        {
            services.AddSingleton<TService, TCloudImplementation>();
        }
    }
}
