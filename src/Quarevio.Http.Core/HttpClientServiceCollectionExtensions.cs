using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;

namespace Quarevio.Http.Core;

/// <summary>Idempotent wrappers around <see cref="HttpClientFactoryServiceCollectionExtensions"/>.</summary>
public static class HttpClientServiceCollectionExtensions
{
    public static IServiceCollection TryAddHttpClient<TClient, TImplementation>(
        this IServiceCollection services,
        Action<IHttpClientBuilder>? configureBuilder = null)
        where TClient : class
        where TImplementation : class, TClient
    {
        // An earlier registration wins, and the configureBuilder passed here is dropped, so
        // handlers or policies must go on the first call.
        if (IsRegistered<TClient>(services))
        {
            return services;
        }

        // AddHttpClient registers TClient as a transient resolved through the client factory,
        // which is what later IsRegistered checks find.
        var builder = services.AddHttpClient<TClient, TImplementation>();
        configureBuilder?.Invoke(builder);
        return services;
    }

    public static IServiceCollection TryAddHttpClient<TClient, TImplementation>(
        this IServiceCollection services,
        Action<HttpClient> configureClient,
        Action<IHttpClientBuilder>? configureBuilder = null)
        where TClient : class
        where TImplementation : class, TClient
    {
        if (IsRegistered<TClient>(services))
        {
            return services;
        }

        var builder = services.AddHttpClient<TClient, TImplementation>(configureClient);
        configureBuilder?.Invoke(builder);
        return services;
    }

    public static IServiceCollection TryAddHttpClient<TClient, TImplementation>(
        this IServiceCollection services,
        Action<IServiceProvider, HttpClient> configureClient,
        Action<IHttpClientBuilder>? configureBuilder = null)
        where TClient : class
        where TImplementation : class, TClient
    {
        if (IsRegistered<TClient>(services))
        {
            return services;
        }

        var builder = services.AddHttpClient<TClient, TImplementation>(configureClient);
        configureBuilder?.Invoke(builder);
        return services;
    }

    public static IServiceCollection TryAddHttpClient<TClient, TImplementation>(
        this IServiceCollection services,
        Func<HttpClient, IServiceProvider, TImplementation> factory,
        Action<IHttpClientBuilder>? configureBuilder = null)
        where TClient : class
        where TImplementation : class, TClient
    {
        if (IsRegistered<TClient>(services))
        {
            return services;
        }

        var builder = services.AddHttpClient<TClient, TImplementation>(factory);
        configureBuilder?.Invoke(builder);
        return services;
    }

    /// <summary>
    /// Named clients produce no per-name descriptor to search for, so the name is reserved before
    /// registering.
    /// </summary>
    public static IServiceCollection TryAddHttpClient(
        this IServiceCollection services,
        string name,
        Action<HttpClient> configureClient,
        Action<IHttpClientBuilder>? configureBuilder = null)
    {
        if (!TryReserveHttpClientName(services, name))
        {
            return services;
        }

        var builder = services.AddHttpClient(name, configureClient);
        configureBuilder?.Invoke(builder);
        return services;
    }

    public static IServiceCollection TryAddHttpClient(
        this IServiceCollection services,
        string name,
        Action<IServiceProvider, HttpClient> configureClient,
        Action<IHttpClientBuilder>? configureBuilder = null)
    {
        if (!TryReserveHttpClientName(services, name))
        {
            return services;
        }

        var builder = services.AddHttpClient(name, configureClient);
        configureBuilder?.Invoke(builder);
        return services;
    }

    /// <summary>
    /// Matches any descriptor whose service type is TClient, including one added by other means
    /// than this class; a client type registered earlier for any reason blocks the typed client
    /// here.
    /// </summary>
    private static bool IsRegistered<TClient>(IServiceCollection services)
        where TClient : class
    {
        return services.Any(descriptor => descriptor.ServiceType == typeof(TClient));
    }

    /// <summary>
    /// Names are tracked in a singleton kept inside the collection itself, so every caller sharing
    /// this collection sees the same set. Comparison is ordinal and case-sensitive, so "Api" and
    /// "api" count as two clients.
    /// </summary>
    private static bool TryReserveHttpClientName(IServiceCollection services, string name)
    {
        var reservedNames = services
            .FirstOrDefault(descriptor => descriptor.ServiceType == typeof(RegisteredHttpClientNames))
            ?.ImplementationInstance as RegisteredHttpClientNames;

        if (reservedNames is null)
        {
            // Created on the first named registration and added as an instance, so later lookups
            // find it through ImplementationInstance.
            reservedNames = [];
            services.AddSingleton(reservedNames);
        }

        // HashSet.Add returns false for a duplicate, which makes a second call with the same name
        // skip registration and its configureBuilder.
        return reservedNames.Add(name);
    }

    private sealed class RegisteredHttpClientNames : HashSet<string>
    {
    }
}
