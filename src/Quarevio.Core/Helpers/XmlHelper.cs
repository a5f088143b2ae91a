/*
 * Strips characters that XML 1.0 does not allow, such as most control characters and unpaired
 * surrogates, while keeping valid surrogate pairs.
 */
using System.Text;
using System.Xml;

namespace Quarevio.Core.Helpers;
public static class XmlHelper
{
    public static string RemoveInvalidXmlChars(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        
        var length = text.Length;
        var stringBuilder = new StringBuilder(length);

        for (var i = 0; i < length; i++)
        {
            if (XmlConvert.IsXmlChar(text[i]))
            {
                stringBuilder.Append(text[i]);
            }
            else if (i + 1 < length && XmlConvert.IsXmlSurrogatePair(text[i + 1], text[i]))
            {
                // IsXmlSurrogatePair takes the low surrogate first, hence text[i + 1] before
                // text[i]. Both halves are kept, and the loop skips the second.
                stringBuilder.Append(text[i]);
                stringBuilder.Append(text[i + 1]);
                i++;
            }
        }

        return stringBuilder.ToString();
    }
}
