/*
 * Seven template types numbered implicitly, from CCPA as 0 through HIPAA as 6.
 */
namespace Quarevio.Server.Definitions.TemplatesLibrary
{
	public enum DataClassificationTemplateType
	{
		CCPA,
		GDPR,
		PIPEDA,
		LGPD,
		LPPD,
		PrivacyAct1988,
		HIPAA
	}
}
