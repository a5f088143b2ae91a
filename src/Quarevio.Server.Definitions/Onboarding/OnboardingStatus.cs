/*
 * Steps numbered 1 to 6 explicitly, so 0 matches none.
 */
namespace Quarevio.Server.Definitions.Onboarding
{
	public enum OnboardingStatus
	{
		LicenseInsert = 1,
		AccountCreate = 2,
		PrimaryRole = 3,
		MainGoal = 4,
		CompanyInfo = 5,
		Done = 6
	}
}
