using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace Quarevio.Core.Logging;

public static class LoggingExtensions
{
    public static string SerializeToLog(this object o)
    {
        if (o is XNode node)
        {
            return node.ToStringWithoutCharactersCheck();
        }

        // Reference loops are skipped rather than throwing; null becomes the text null.
        return JsonConvert.SerializeObject(o, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
    }

    private static string ToStringWithoutCharactersCheck(this XNode node)
    {
        try
        {
            StringBuilder sb = new();
            // CheckCharacters is off so characters invalid in XML are written instead of throwing.
            using (XmlWriter xw = XmlWriter.Create(sb, new XmlWriterSettings() { CheckCharacters = false }))
            {
                node.WriteTo(xw);
            }

            return sb.ToString();
        }
        catch (Exception e)
        {
            return "Error while getting xml string, message: " + e.Message;
        }
    }
}
