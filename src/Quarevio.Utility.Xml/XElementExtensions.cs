/*
 * Reads typed values from LINQ to XML elements, either from a named attribute (the Attribute
 * readers) or from the element's own text (the Value readers). A missing attribute or empty
 * element text gives null, but a value that is present and malformed throws from the underlying
 * parse instead of giving null. Numeric and char readers go through AttributeConvert or
 * ValueConvert, which call Convert.ChangeType with the invariant culture unless a provider is
 * passed. Enum and boolean readers share ConvertXmlEnum and ConvertXmlBool, and each
 * DateTimeOffset reader parses a DateTime first and converts it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Quarevio.Utility.Xml
{
    /// <summary>
    /// Provides convenience methods for accessing common strong types from <see cref="XElement"/>'s attributes or values.
    /// </summary>
    public static class XElementExtensions
    {
        /// <summary>
        /// Standard long date-time layout for exactly parsing dates in XML documents.
        /// Go programming language layout: 20060102150405
        /// </summary>
        public const string LongDateTimeFormat = "yyyyMMddHHmmss";

        /// <summary>
        /// Gets the value of an attribute as a <see cref="String"/>.
        /// </summary>
        public static string? AttributeString(this XElement el, XName name)
        {
            // The null-conditional gives null only for a missing attribute; an attribute written
            // as an empty string returns "".
            return el.Attribute(name)?.Value;
        }

        /// <summary>
        /// Out-of-range text throws OverflowException from Convert.ChangeType, so "300" fails for
        /// byte. An empty attribute value throws FormatException rather than giving null.
        /// </summary>
        public static byte? AttributeByte(this XElement el, XName name) => AttributeConvert<byte>(el, name);

        /// <summary>
        /// Converting a string to char needs exactly one character, so "A" gives 'A' and "AB"
        /// throws FormatException.
        /// </summary>
        public static char? AttributeChar(this XElement el, XName name) => AttributeConvert<char>(el, name);

        public static short? AttributeShort(this XElement el, XName name) => AttributeConvert<short>(el, name);

        public static int? AttributeInt(this XElement el, XName name) => AttributeConvert<int>(el, name);

        public static long? AttributeLong(this XElement el, XName name) => AttributeConvert<long>(el, name);

        public static ushort? AttributeUShort(this XElement el, XName name) => AttributeConvert<ushort>(el, name);

        public static uint? AttributeUInt(this XElement el, XName name) => AttributeConvert<uint>(el, name);

        public static ulong? AttributeULong(this XElement el, XName name) => AttributeConvert<ulong>(el, name);

        /// <summary>
        /// With no provider the invariant culture is used, so "1.5" reads as one and a half
        /// whatever the thread culture is. Pass a culture that uses a decimal comma to accept
        /// "1,5".
        /// </summary>
        public static decimal? AttributeDecimal(this XElement el, XName name, IFormatProvider? provider = null) => AttributeConvert<decimal>(el, name, provider);

        public static double? AttributeDouble(this XElement el, XName name, IFormatProvider? provider = null) => AttributeConvert<double>(el, name, provider);

        public static DateTime? AttributeDateTime(this XElement el, XName name, IFormatProvider? provider = null, DateTimeStyles style = DateTimeStyles.None)
        {
            var attr = el.Attribute(name);
            if (attr == null)
                return null;
            // With DateTimeStyles.None, text without an offset gives Kind Unspecified. Text with
            // an offset is converted to local time.
            return DateTime.Parse(attr.Value, provider ?? CultureInfo.InvariantCulture, style);
        }

        public static DateTime? AttributeDateTimeExact(this XElement el, XName name, string format, IFormatProvider? provider = null, DateTimeStyles style = DateTimeStyles.None)
        {
            var attr = el.Attribute(name);
            if (attr == null)
                return null;
            // ParseExact needs the whole attribute value to match the format, with no extra
            // characters.
            return DateTime.ParseExact(attr.Value, format, provider ?? CultureInfo.InvariantCulture, style);
        }

        public static DateTime? AttributeDateTimeLong(this XElement el, XName name, DateTimeStyles style = DateTimeStyles.None)
        {
            // The value must be exactly fourteen digits: year, month, day, hour, minute and second
            // with no separators. Thirteen digits or a separator throws FormatException.
            return el.AttributeDateTimeExact(name, LongDateTimeFormat, CultureInfo.InvariantCulture, style);
        }

        public static DateTimeOffset? AttributeDateTimeOffset(this XElement el, XName name, IFormatProvider? provider = null, DateTimeStyles style = DateTimeStyles.None)
        {
            var res = el.AttributeDateTime(name, provider, style);
            if (res == null)
                return null;
            // The implicit DateTime to DateTimeOffset conversion gives a Utc value a zero offset.
            // Local and Unspecified values get the local machine's offset.
            return res.Value;
        }

        public static DateTimeOffset? AttributeDateTimeOffsetExact(this XElement el, XName name, string format, IFormatProvider? provider = null, DateTimeStyles style = DateTimeStyles.None)
        {
            var res = el.AttributeDateTimeExact(name, format, provider, style);
            if (res == null)
                return null;
            return res.Value;
        }

        public static DateTimeOffset? AttributeDateTimeOffsetLong(this XElement el, XName name, DateTimeStyles style = DateTimeStyles.None)
        {
            var res = el.AttributeDateTimeLong(name, style);
            if (res == null)
                return null;
            return res.Value;
        }

        public static byte[]? AttributeByteArray(this XElement el, XName name)
        {
            var attr = el.Attribute(name);
            if (attr == null)
                return null;
            var len = attr.Value.Length;
            // Each pair of hex characters becomes one byte, so "0aFF" gives {0x0A, 0xFF} and an
            // empty value gives an empty array. With an odd length such as "ABC", the array has
            // one slot and Substring(2, 2) throws ArgumentOutOfRangeException.
            var data = new byte[len / 2];
            for (int i = 0; i < len; i += 2)
                data[i / 2] = Convert.ToByte(attr.Value.Substring(i, 2), 16);
            return data;
        }

        public static T? AttributeEnum<T>(this XElement el, XName name, bool allowUndefined = false) where T : struct, System.Enum
        {
            var attr = el.Attribute(name);
            if (attr == null)
                return null;
            // allowUndefined lets a numeric string with no matching member through ConvertXmlEnum.
            return ConvertXmlEnum<T>(attr.Value, allowUndefined);
        }

        public static bool? AttributeBool(this XElement el, XName name)
        {
            var attr = el.Attribute(name);
            if (attr == null)
                return null;
            return ConvertXmlBool(attr.Value);
        }

        public static bool? AttributeBoolInt(this XElement el, XName name)
        {
            var attr = el.Attribute(name);
            if (attr == null)
                return null;

            // "-1" acts as a third state, so the mapping is "-1" to null, "0" to false and "1" to
            // true. Any other text goes to bool.Parse.
            if (attr.Value == "-1")
                return null;

            return ConvertXmlBool(attr.Value);
        }

        public static Guid? AttributeGuid(this XElement el, XName name)
        {
            var attr = el.Attribute(name);
            if (attr == null)
                return null;
            // Guid.Parse accepts the usual hyphenated, braced and plain 32-digit forms. Other text
            // throws FormatException.
            return Guid.Parse(attr.Value);
        }


        /// <summary>
        /// Value is the concatenated text of all descendants. Whitespace-only text is not empty, so
        /// it reaches the parser and throws instead of giving null.
        /// </summary>
        public static byte? ValueByte(this XElement el) => ValueConvert<byte>(el);

        public static char? ValueChar(this XElement el) => ValueConvert<char>(el);

        public static short? ValueShort(this XElement el) => ValueConvert<short>(el);

        public static int? ValueInt(this XElement el) => ValueConvert<int>(el);

        public static long? ValueLong(this XElement el) => ValueConvert<long>(el);

        public static ushort? ValueUShort(this XElement el) => ValueConvert<ushort>(el);

        public static uint? ValueUInt(this XElement el) => ValueConvert<uint>(el);

        public static ulong? ValueULong(this XElement el) => ValueConvert<ulong>(el);

        /// <summary>
        /// Unlike the attribute counterpart, the provider has no default here. A null argument
        /// still falls back to the invariant culture in ValueConvert.
        /// </summary>
        public static decimal? ValueDecimal(this XElement el, IFormatProvider provider) => ValueConvert<decimal>(el, provider);

        public static double? ValueDouble(this XElement el, IFormatProvider provider) => ValueConvert<double>(el, provider);

        public static DateTime? ValueDateTime(this XElement el, IFormatProvider? provider = null, DateTimeStyles style = DateTimeStyles.None)
        {
            // XElement.Value is the concatenated text of descendants and is never null, so an
            // empty element is what gives null.
            if (string.IsNullOrEmpty(el.Value))
                return null;

            return DateTime.Parse(el.Value, provider ?? CultureInfo.InvariantCulture, style);
        }

        public static DateTime? ValueDateTimeExact(this XElement el, string format, IFormatProvider? provider = null, DateTimeStyles style = DateTimeStyles.None)
        {
            if (string.IsNullOrEmpty(el.Value))
                return null;
            return DateTime.ParseExact(el.Value, format, provider ?? CultureInfo.InvariantCulture, style);
        }

        public static DateTime? ValueDateTimeLong(this XElement el, DateTimeStyles style = DateTimeStyles.None)
        {
            return el.ValueDateTimeExact(LongDateTimeFormat, CultureInfo.InvariantCulture, style);
        }

        public static DateTimeOffset? ValueDateTimeOffset(this XElement el, IFormatProvider? provider = null, DateTimeStyles style = DateTimeStyles.None)
        {
            var res = el.ValueDateTime(provider, style);
            if (res == null)
                return null;
            return res.Value;
        }

        public static DateTimeOffset? ValueDateTimeOffsetExact(this XElement el, string format, IFormatProvider? provider = null, DateTimeStyles style = DateTimeStyles.None)
        {
            var res = el.ValueDateTimeExact(format, provider, style);
            if (res == null)
                return null;
            return res.Value;
        }

        public static DateTimeOffset? ValueDateTimeOffsetLong(this XElement el, DateTimeStyles style = DateTimeStyles.None)
        {
            var res = el.ValueDateTimeLong(style);
            if (res == null)
                return null;
            return res.Value;
        }

        public static T? ValueEnum<T>(this XElement el, bool allowUndefined = false) where T : struct, System.Enum
        {
            // As in the other Value readers, an empty element gives null.
            if (string.IsNullOrEmpty(el.Value))
                return null;
            return ConvertXmlEnum<T>(el.Value, allowUndefined);
        }

        public static bool? ValueBool(this XElement el)
        {
            if (string.IsNullOrEmpty(el.Value))
                return null;
            return ConvertXmlBool(el.Value);
        }

        public static Guid? ValueGuid(this XElement el)
        {
            if (string.IsNullOrEmpty(el.Value))
                return null;
            return Guid.Parse(el.Value);
        }

        /// <summary>
        /// General attribute convert helper.
        /// Note that underlying <see cref="IConvertible"/> object is required
        /// because <see cref="Convert.ChangeType"/> is used.
        /// </summary>
        private static T? AttributeConvert<T>(this XElement el, XName name, IFormatProvider? provider = null) where T : struct
        {
            var attr = el.Attribute(name);
            if (attr == null)
                return null;
            // ChangeType returns a boxed object that is unboxed to T. A target type that
            // ChangeType cannot produce from a string throws InvalidCastException.
            return (T)Convert.ChangeType(attr.Value, typeof(T), provider ?? CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// General attribute convert helper.
        /// Note that underlying <see cref="IConvertible"/> object is required
        /// because <see cref="Convert.ChangeType"/> is used.
        /// </summary>
        private static T? ValueConvert<T>(this XElement el, IFormatProvider? provider = null) where T : struct
        {
            if (string.IsNullOrEmpty(el.Value))
                return null;
            return (T)Convert.ChangeType(el.Value, typeof(T), provider ?? CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Enum.Parse is case-insensitive here and accepts a member name, a numeric string or
        /// comma-separated names. The defined-value check then rejects a number with no matching
        /// member, such as "42" when no member has value 42, unless allowUndefined is set or the
        /// enum type carries FlagsAttribute. Without that exemption, flag combinations like "Read,
        /// Write" would fail IsDefined.
        /// </summary>
        private static T ConvertXmlEnum<T>(string value, bool allowUndefined = false)
            where T : System.Enum
        {
            var type = typeof(T);
            var typedValue = (T)System.Enum.Parse(type, value, true);

            if (!allowUndefined && !System.Enum.IsDefined(type, typedValue) && !type.IsDefined(typeof(FlagsAttribute), false))
            {
                throw new ArgumentOutOfRangeException($"Undefined enum value {typedValue} for type {type}.");
            }
            return typedValue;
        }

        private static bool ConvertXmlBool(string value)
        {
            // "0" and "1" are matched exactly before bool.Parse. bool.Parse takes "true" or
            // "false" in any case with surrounding whitespace trimmed, and throws FormatException
            // for text like "yes".
            if (value == "0")
                return false;
            if (value == "1")
                return true;
            return bool.Parse(value);
        }
    }
}
