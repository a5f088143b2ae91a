/*
 * Fixed lists of application and web categories counted as risky in reports; the read-only
 * wrappers reject adding or removing entries.
 */
using System.Collections.ObjectModel;

namespace Quarevio.Server.Definitions.Reports;

public static class AppsWebsCategories
{
	public static readonly ReadOnlyCollection<ApplicationCategoryType> RiskyApplicationCategories = new([
			ApplicationCategoryType.AlternativeWebBrowsers, ApplicationCategoryType.Keylogger,
			ApplicationCategoryType.Games, ApplicationCategoryType.Miners, ApplicationCategoryType.FileSharing
		]);

	public static readonly ReadOnlyCollection<WebCategoryType> RiskyWebCategories = new([
			WebCategoryType.Games,
			WebCategoryType.Illegal,
			WebCategoryType.Malicious,
			WebCategoryType.Pornography,
			WebCategoryType.ProxyWeb,
		]);
}
