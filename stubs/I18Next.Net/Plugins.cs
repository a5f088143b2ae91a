// Stand-in for I18Next.Net's language detector plugin contract (I18Next.Net is not served by NuGet).
namespace I18Next.Net.Plugins;

public interface ILanguageDetector
{
    string GetLanguage();
}
