/*
 * Twenty labels numbered implicitly, CCPA 0 to UAPDP 19. Shared names differ in value from
 * DataClassificationTemplateType; for example, HIPAA is 2 here and 6 there.
 */
namespace Quarevio.Server.Definitions.TemplatesLibrary
{
	public enum RegulationTemplateLabel
	{
		CCPA,
		GDPR,
		HIPAA,
		KVKK,
		LFPDPPP,
		LGPD,
		LOPDP,
		LPPD,
		PDPA,
		PIPEDA,
		POPIA,
		UKGDPR,
		PCIDSS,
		PrivacyAct1988,
		PrivacyAct2020,
		KazakhstanLawNo94V,
		KazakhstanLawNo234,
		PDPL,
		PPL,
		UAPDP
	}
}
