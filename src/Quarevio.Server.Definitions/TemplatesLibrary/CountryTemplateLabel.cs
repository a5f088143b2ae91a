/*
 * Country labels numbered implicitly from Austria as 0, in alphabetical order through
 * UnitedStates_California. Australia through Ukraine are appended after that, so re-sorting the
 * list alphabetically would change their integers.
 */
namespace Quarevio.Server.Definitions.TemplatesLibrary
{
	public enum CountryTemplateLabel
	{
		Austria,
		Belgium,
		Brazil,
		Bulgaria,
		Canada,
		Chile,
		Croatia,
		Cyprus,
		Czechia,
		Denmark,
		Ecuador,
		Estonia,
		Finland,
		France,
		Germany,
		Greece,
		Hungary,
		Iceland,
		Ireland,
		Italy,
		Latvia,
		Liechtenstein,
		Lithuania,
		Luxembourg,
		Malta,
		Mexico,
		Netherlands,
		Norway,
		Poland,
		Portugal,
		Romania,
		Singapore,
		Slovakia,
		Slovenia,
		SouthAfrica,
		Spain,
		Sweden,
		Turkey,
		UnitedKingdom,
		UnitedStates,
		UnitedStates_California,
		Australia,
		NewZealand,
		Israel,
		Kazakhstan,
		Mongolia,
		Ukraine
	}
}
