/*
 * Clipboard restriction modes with explicit values; zero means Unknown.
 */
namespace Quarevio.Server.Definitions;

public enum ClipboardMode
{
	Unknown = 0,
	Strict = 1,
	Easy = 2
}
