/*
 * Category kinds; Version is -2, so Any is -1, Web 0, App 1, Ext 2.
 */
namespace Quarevio.Server.Definitions;

public enum CategoryType
{
	Version = -2,
	Any,
	Web,
	App,
	Ext
}
