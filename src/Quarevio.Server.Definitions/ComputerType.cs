/*
 * Device form factors, numbered implicitly from Unknown as zero.
 */
namespace Quarevio.Server.Definitions;

public enum ComputerType
{
	Unknown,
	Computer, // also Server
	Notebook 
}
