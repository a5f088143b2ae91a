/*
 * Alert section codes: security subsections step by 1000 above 100000, and the other sections are
 * multiples of 100000.
 */
namespace Quarevio.Server.Definitions;

public enum AlertSection
{
	Security = 100000,
	SecurityNetwork = 101000,
	SecurityApps = 102000,
	SecurityFiles = 103000,
	SecurityDevices = 104000,
	SecurityPrint = 105000,
	SecurityOthers = 106000,
	SecurityClientService = 107000,

	Informative = 200000,

	Service = 300000,

	Incidents = 400000
}
