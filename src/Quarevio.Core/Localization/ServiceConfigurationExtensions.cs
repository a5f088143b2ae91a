/*
 * Registers translation sources and wires i18next localization to the merged backend, the current
 * thread's culture and an en-US fallback.
 */
using I18Next.Net.Extensions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Quarevio.Core.Localization;

public static class ServiceConfigurationExtensions
{
    public static void AddTranslation<T>(this IServiceCollection services)
        where T : ResxJsonFile
    {
        // TryAddEnumerable ignores a second registration of the same T, so each file type is
        // merged only once.
        services.TryAddEnumerable(ServiceDescriptor.Singleton<IResxJsonFile, T>());
    }

    public static void AddTranslations(this IServiceCollection services)
    {
        services.AddI18NextLocalization(builder => builder
            .AddBackend<MergedJsonFilesBackend>()
            .Configure(c =>
            {
                // The language is read again from the thread culture for every translation, not
                // fixed once.
                c.DetectLanguageOnEachTranslation = true;
            })
            .AddLanguageDetector(new ThreadLanguageDetector())
            .UseFallbackLanguage("en-US"));
    }
}
