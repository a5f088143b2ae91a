/*
 * Reads typed values from the text of a child node found by an XPath expression under an XmlNode.
 * ElementText gives null when nothing matches. Each typed reader passes that null through, parses
 * any text it finds, and throws when the text is malformed.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Quarevio.Utility.Xml
{
    public static class XmlNodeExtensions
    {
        public static string? ElementText(this XmlNode node, string elementName)
        {
            // elementName is an XPath expression, so a path like "a/b" works, and the first match
            // in document order is used. InnerText joins all descendant text.
            var element = node.SelectSingleNode(elementName);
            return element?.InnerText;
        }

        public static bool? ElementTextBool(this XmlNode node, string elementName)
        {
            var valueStr = node.ElementText(elementName);
            if (valueStr == null)
                return null;
            // Only "true" or "false" in any case parse here; unlike the XElement readers, "0" and
            // "1" throw FormatException.
            return bool.Parse(valueStr);
        }

        public static int? ElementTextInt(this XmlNode node, string elementName)
        {
            var valueStr = node.ElementText(elementName);
            if (valueStr == null)
                return null;
            return int.Parse(valueStr, CultureInfo.InvariantCulture);
        }

        public static decimal? ElementTextDecimal(this XmlNode node, string elementName)
        {
            var valueStr = node.ElementText(elementName);
            if (valueStr == null)
                return null;
            return decimal.Parse(valueStr, CultureInfo.InvariantCulture);
        }

        public static DateTime? ElementTextDateTimeISO8601(this XmlNode node, string elementName)
        {
            var valueStr = node.ElementText(elementName);
            if (valueStr == null)
                return null;
            // RoundtripKind gives Kind Utc for a trailing "Z", converts a value with an offset to
            // Local, and leaves one with neither as Unspecified. The null provider means the
            // current culture.
            return DateTime.Parse(valueStr, null, System.Globalization.DateTimeStyles.RoundtripKind);
        }

        public static TResult? ElementTextEnum<TResult>(this XmlNode node, string elementName)
            where TResult : struct
        {
            var valueStr = node.ElementText(elementName);
            if (valueStr == null)
                return null;
            // TryParse is case-sensitive here. A numeric string succeeds even when no member has
            // that value.
            if (!Enum.TryParse<TResult>(valueStr, out var result))
            {
                throw new InvalidOperationException($"Cannot parse enum type={typeof(TResult)} from text={valueStr}");
            }
            return result;
        }
    }
}
