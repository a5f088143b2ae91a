/*
 * What an application control rule targets, with explicit values 1 to 3.
 */
namespace Quarevio.Server.Definitions;

public enum AppControlRuleType
{
	Category = 1,
	Application = 2,
	All = 3
}
