/*
 * Exercises the XML reading extensions on XElement and XmlNode, and the helpers that pack a
 * DateTime into a digit number and read it back. Each test builds a small element or document
 * inline and calls one family of readers. It checks the converted value and how each reader fails:
 * null for an absent attribute or empty element, or a specific exception type for text that cannot
 * be converted. The two enums give the enum readers a plain type and a [Flags] type to compare.
 */
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using Quarevio.Utility.Xml;
using Quarevio.Utility.Xml.Extensions;

namespace Quarevio.Tests.Foundation;

// 025 Quarevio.Utility.Xml readers and packed-date helpers.
public class XmlExtensionsTests
{
    /// <summary>
    /// Only 1 and 2 are defined, so 7 is undefined and the enum readers refuse it unless
    /// allowUndefined is passed.
    /// </summary>
    public enum Color { Red = 1, Blue = 2 }

    /// <summary>
    /// Because of [Flags], 7 is accepted without allowUndefined, as the undefined-value test shows.
    /// </summary>
    [Flags]
    public enum Bits { A = 1, B = 2 }

    [Fact]
    public void PackedDates_RoundTrip()
    {
        var time = new DateTime(2024, 12, 31, 23, 59, 58);

        // Each field takes fixed decimal positions: 2024-12-31 23:59:58 becomes 20241231235958,
        // and the date-only form keeps 20241231.
        Assert.Equal(20241231235958, time.ToLongDateTime());
        Assert.Equal(20241231, time.ToLongDate());
        Assert.Equal(time, DateTimeHelpers.FromLongDateTime(time.ToLongDateTime()));
        Assert.Equal(time, DateTimeHelpers.FromLongDateTime("20241231235958"));
        Assert.Equal(time.Date, DateTimeHelpers.FromLongDate("20241231"));
        // FromLongTime reads an HHmm number, so 1430 gives 14:30:00; only the time of day is
        // compared.
        Assert.Equal(new TimeSpan(14, 30, 0), DateTimeHelpers.FromLongTime(1430).TimeOfDay);
    }

    /// <summary>
    /// The cases are an impossible month (13), non-digit text and null. ThrowsAny only requires
    /// that parsing fails, not which exception it throws.
    /// </summary>
    [Theory]
    [InlineData("20241331000000")]
    [InlineData("x")]
    [InlineData(null)]
    public void PackedDates_InvalidTextThrows(string text)
    {
        Assert.ThrowsAny<Exception>(() => DateTimeHelpers.FromLongDateTime(text));
    }

    [Theory]
    [InlineData("1", true)]
    [InlineData("0", false)]
    [InlineData("TRUE", true)]
    [InlineData("false", false)]
    [InlineData("-1", null)]
    public void AttributeBoolInt_ReadsDigitsWordsAndNoValue(string text, bool? expected)
    {
        var element = new XElement("e", new XAttribute("v", text));

        Assert.Equal(expected, element.AttributeBoolInt("v"));
        Assert.Null(element.AttributeBoolInt("missing"));
        // The readers differ on -1: AttributeBoolInt maps it to null, like an absent attribute,
        // while AttributeBool throws FormatException.
        if (text != "-1")
        {
            Assert.Equal(expected, element.AttributeBool("v"));
        }
        else
        {
            Assert.Throws<FormatException>(() => element.AttributeBool("v"));
        }
    }

    [Theory]
    [InlineData("blue", false, Color.Blue)]
    [InlineData("2", false, Color.Blue)]
    [InlineData("7", true, (Color)7)]
    public void AttributeEnum_ParsesNamesAndNumbers(string text, bool allowUndefined, Color expected)
    {
        var element = new XElement("e", new XAttribute("v", text));

        // The same text goes to the attribute reader and the element-text reader. Names match
        // ignoring case ('blue' gives Blue), digits are read as the underlying number, and 7
        // passes only with allowUndefined.
        Assert.Equal(expected, element.AttributeEnum<Color>("v", allowUndefined));
        Assert.Equal(expected, new XElement("e", text).ValueEnum<Color>(allowUndefined));
    }

    [Fact]
    public void AttributeEnum_UndefinedValueThrowsUnlessFlags()
    {
        var element = XElement.Parse("<e v='7' />");

        Assert.Throws<ArgumentOutOfRangeException>(() => element.AttributeEnum<Color>("v"));
        // The same 7 on the [Flags] enum comes back as the raw value, and an absent attribute
        // gives null instead of throwing.
        Assert.Equal((Bits)7, element.AttributeEnum<Bits>("v"));
        Assert.Null(element.AttributeEnum<Color>("missing"));
    }

    [Fact]
    public void Attributes_ConvertWithInvariantCulture()
    {
        // One element carries every format: hex pairs, an odd-length hex string, a packed date, an
        // ISO 8601 UTC time and a braced GUID.
        var element = XElement.Parse("<e i='-5' d='1.5' bytes='0AFF' odd='0AF' long='20240131235959' iso='2024-01-31T10:00:00Z' g='{6F9619FF-8B86-D011-B42D-00C04FC964FF}' />");

        Assert.Equal(-5, element.AttributeInt("i"));
        Assert.Null(element.AttributeInt("missing"));
        Assert.Equal(1.5m, element.AttributeDecimal("d"));
        Assert.Equal(new byte[] { 0x0A, 0xFF }, element.AttributeByteArray("bytes"));
        // '0AF' has three hex digits, which leaves half a byte, so the reader throws
        // ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => element.AttributeByteArray("odd"));
        Assert.Equal(new DateTime(2024, 1, 31, 23, 59, 59), element.AttributeDateTimeLong("long"));
        // With AdjustToUniversal, the trailing Z yields a zero offset at 10:00.
        Assert.Equal(new DateTimeOffset(2024, 1, 31, 10, 0, 0, TimeSpan.Zero), element.AttributeDateTimeOffset("iso", style: DateTimeStyles.AdjustToUniversal));
        Assert.Equal(Guid.Parse("6F9619FF-8B86-D011-B42D-00C04FC964FF"), element.AttributeGuid("g"));
        // -5 is outside 0..255, which gives OverflowException; '1.5' read as an int is a format
        // error instead.
        Assert.Throws<OverflowException>(() => element.AttributeByte("i"));
        Assert.Throws<FormatException>(() => element.AttributeInt("d"));
    }

    [Fact]
    public void Values_ConvertElementText()
    {
        Assert.Equal(42, new XElement("e", "42").ValueInt());
        Assert.Equal(true, new XElement("e", "1").ValueBool());
        Assert.Equal(2.25m, new XElement("e", "2.25").ValueDecimal(null));
        Assert.Equal(new DateTime(2024, 1, 31, 23, 59, 59), new XElement("e", "20240131235959").ValueDateTimeLong());
        // An element without text gives null from both readers.
        Assert.Null(new XElement("e").ValueInt());
        Assert.Null(new XElement("e").ValueDateTime());
    }

    [Fact]
    public void XmlNode_OptionalReadersGiveNullWhenMissing()
    {
        var doc = new XmlDocument();
        doc.LoadXml("<r><a><b>7</b></a><t>True</t><one>1</one><d>0.25</d><dt>2024-03-05T14:07:09Z</dt><c>Blue</c><bad>blue</bad></r>");
        var root = doc.DocumentElement;

        Assert.Equal(7, root.ElementTextInt("a/b"));
        Assert.Null(root.ElementTextInt("missing"));
        Assert.True(root.ElementTextBool("t"));
        Assert.Null(root.ElementTextBool("missing"));
        // Unlike AttributeBool, which reads '1' as true, ElementTextBool throws FormatException.
        Assert.Throws<FormatException>(() => root.ElementTextBool("one"));
        Assert.Equal(0.25m, root.ElementTextDecimal("d"));
        // The null-conditional turns a null result into a Kind mismatch instead of a
        // NullReferenceException.
        Assert.Equal(DateTimeKind.Utc, root.ElementTextDateTimeISO8601("dt")?.Kind);
        Assert.Equal(Color.Blue, root.ElementTextEnum<Color>("c"));
        Assert.Null(root.ElementTextEnum<Color>("missing"));
        // Here case matters: 'Blue' parses but 'blue' throws InvalidOperationException, unlike the
        // attribute enum readers.
        Assert.Throws<InvalidOperationException>(() => root.ElementTextEnum<Color>("bad"));
    }
}
