/*
 * File kinds for XmlSerializer, where each XmlEnum string, such as client-x64, is the text read
 * and written in place of the member name. Values are explicit, 0 to 11, with Unknown as 0.
 */
using System.Xml.Serialization;

namespace Quarevio.Server.Definitions.Update
{
	public enum UpdateFileType
	{
		[XmlEnum("unknown")]
		Unknown = 0,
		[XmlEnum("service")]
		Service = 1,
		[XmlEnum("console")]
		Console = 2,
		[XmlEnum("client-x86")]
		ClientX86 = 3,
		[XmlEnum("client-x64")]
		ClientX64 = 4,
		[XmlEnum("client")]
		Client = 5,
		[XmlEnum("agent")]
		Agent = 6,
		[XmlEnum("webconsole")]
		WebConsole = 7,
		[XmlEnum("webconsolenew")]
		WebConsoleNew = 8,
		[XmlEnum("client-mac")]
		ClientMac = 9,
		[XmlEnum("webquarevio")]
		WebQuarevio = 10,
		[XmlEnum("agent-mac")]
		AgentMac = 11
	}
}
