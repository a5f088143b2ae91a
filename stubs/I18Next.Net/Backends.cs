// Stand-in for I18Next.Net's backend contract (I18Next.Net is not served by NuGet).
using I18Next.Net.TranslationTrees;

namespace I18Next.Net.Backends;

public interface ITranslationBackend
{
    Task<ITranslationTree> LoadNamespaceAsync(string language, string @namespace);
}
