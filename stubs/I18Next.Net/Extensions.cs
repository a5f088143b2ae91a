// Stand-in for I18Next.Net.Extensions (I18Next.Net is not served by NuGet): AddI18NextLocalization
// and its builder register an IStringLocalizer that looks keys up in the backend's tree for the
// detected language, then in the fallback language's tree.
using System.Collections.Concurrent;
using I18Next.Net.Backends;
using I18Next.Net.Plugins;
using I18Next.Net.TranslationTrees;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

namespace I18Next.Net.Extensions;

public class I18NextOptions
{
    public bool DetectLanguageOnEachTranslation { get; set; }
    public string DefaultNamespace { get; set; } = "translation";
    public string FallbackLanguage { get; set; }
}

public class I18NextBuilder
{
    private readonly IServiceCollection _services;
    internal I18NextOptions Options { get; } = new();
    internal ILanguageDetector LanguageDetector { get; private set; }

    public I18NextBuilder(IServiceCollection services) => _services = services;

    public I18NextBuilder AddBackend<TBackend>() where TBackend : class, ITranslationBackend
    {
        _services.AddSingleton<ITranslationBackend, TBackend>();
        return this;
    }

    public I18NextBuilder Configure(Action<I18NextOptions> configure)
    {
        configure(Options);
        return this;
    }

    public I18NextBuilder AddLanguageDetector(ILanguageDetector detector)
    {
        LanguageDetector = detector;
        return this;
    }

    public I18NextBuilder UseFallbackLanguage(string language)
    {
        Options.FallbackLanguage = language;
        return this;
    }
}

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddI18NextLocalization(this IServiceCollection services, Action<I18NextBuilder> configure)
    {
        var builder = new I18NextBuilder(services);
        configure(builder);
        services.AddSingleton<IStringLocalizer>(sp =>
            new I18NextStringLocalizer(sp.GetRequiredService<ITranslationBackend>(), builder.LanguageDetector, builder.Options));
        return services;
    }
}

public class I18NextStringLocalizer : IStringLocalizer
{
    private readonly ITranslationBackend _backend;
    private readonly ILanguageDetector _detector;
    private readonly I18NextOptions _options;
    private readonly ConcurrentDictionary<string, ITranslationTree> _trees = new();
    private readonly string _language;

    public I18NextStringLocalizer(ITranslationBackend backend, ILanguageDetector detector, I18NextOptions options)
    {
        _backend = backend;
        _detector = detector;
        _options = options;
        _language = detector?.GetLanguage() ?? options.FallbackLanguage;
    }

    public LocalizedString this[string name]
    {
        get
        {
            var language = _options.DetectLanguageOnEachTranslation && _detector != null ? _detector.GetLanguage() : _language;
            if (TryTranslate(language, name, out var value)
                || (_options.FallbackLanguage != null && TryTranslate(_options.FallbackLanguage, name, out value)))
            {
                return new LocalizedString(name, value, false);
            }
            return new LocalizedString(name, name, true);
        }
    }

    public LocalizedString this[string name, params object[] arguments]
    {
        get
        {
            var found = this[name];
            return new LocalizedString(name, string.Format(found.Value, arguments), found.ResourceNotFound);
        }
    }

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
        throw new NotSupportedException("Listing all translations is not supported.");

    private bool TryTranslate(string language, string key, out string value)
    {
        var tree = _trees.GetOrAdd(language ?? string.Empty,
            lng => _backend.LoadNamespaceAsync(lng, _options.DefaultNamespace).GetAwaiter().GetResult());
        return tree.TryGetValue(key, out value);
    }
}
