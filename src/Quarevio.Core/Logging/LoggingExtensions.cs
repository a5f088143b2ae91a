/*
 * Turns objects into log text and logs exceptions. XML nodes are written as raw XML and anything
 * else as indented JSON, while exception messages are flattened onto one line before they reach
 * the logger.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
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

        // Ignore skips a property that would lead back to an object already being written, so
        // cyclic graphs serialize instead of throwing.
        return JsonConvert.SerializeObject(o, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
    }

    /// <summary>
    /// Logs the exception's type and message with line breaks replaced, so the message cannot
    /// forge further log lines.
    /// </summary>
    public static void LogErrorWithSanitizedExceptionMessage(this ILogger logger, Exception exception, string message)
    {
        var sanitizedMessage = exception.Message.Replace('\r', ' ').Replace('\n', ' ');
        logger.LogError("{Message} {ExceptionType}: {ExceptionMessage}", message, exception.GetType().FullName, sanitizedMessage);
    }

    private static string ToStringWithoutCharactersCheck(this XNode node)
    {
        try
        {
            StringBuilder sb = new();
            // Turning CheckCharacters off lets characters invalid in XML pass through, and
            // disposing the writer before ToString flushes its buffered output.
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
