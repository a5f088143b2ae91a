/*
 * Reports the current thread's culture name, such as "en-US", as the language.
 */
using I18Next.Net.Plugins;
using System.Threading;

namespace Quarevio.Core.Localization;

public class ThreadLanguageDetector : ILanguageDetector
{
    public string GetLanguage() => Thread.CurrentThread.CurrentCulture.Name;
}
