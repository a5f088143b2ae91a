/*
 * Reads the text of a child node selected by an XPath expression and converts it to a string,
 * bool, int, decimal, DateTime or enum. Each Optional method returns null when the XPath selects
 * nothing, and its required twin turns that null into a NullReferenceException. ElementTextDecimal
 * gets the same behaviour by going through ElementText. Numbers are parsed with the invariant
 * culture.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Quarevio.Utility.Extensions;

public static class XmlNodeExtensions
{
    public static string ElementText( this XmlNode node, string elementName )
    {
        return node.ElementTextOptional( elementName ) ?? throw new NullReferenceException();
    }

    public static string? ElementTextOptional( this XmlNode node, string elementName )
    {
        // elementName is an XPath relative to node, and InnerText joins all descendant text, so an
        // element with child elements yields their text concatenated.
        return node.SelectSingleNode( elementName )?.InnerText;
    }

    public static bool ElementTextBool( this XmlNode node, string elementName )
    {
        return node.ElementTextBoolOptional( elementName ) ?? throw new NullReferenceException();
    }

    public static bool? ElementTextBoolOptional( this XmlNode node, string elementName )
    {
        string? text = node.ElementTextOptional( elementName );

        // Boolean.Parse accepts "true" or "False" in any case, but "1" or an empty element throws
        // FormatException.
        return text == null ? null : Boolean.Parse( text );
    }

    public static int ElementTextInt( this XmlNode node, string elementName )
    {
        return node.ElementTextIntOptional( elementName ) ?? throw new NullReferenceException();
    }

    public static int? ElementTextIntOptional( this XmlNode node, string elementName )
    {
        string? text = node.ElementTextOptional( elementName );

        return text == null ? null : Int32.Parse( text, CultureInfo.InvariantCulture );
    }

    public static decimal ElementTextDecimal( this XmlNode node, string elementName )
    {
        return Convert.ToDecimal( node.ElementText( elementName ), CultureInfo.InvariantCulture );
    }

    public static DateTime ElementTextDateTimeISO8601( this XmlNode node, string elementName )
    {
        return node.ElementTextDateTimeISO8601Optional( elementName ) ?? throw new NullReferenceException();
    }

    public static DateTime? ElementTextDateTimeISO8601Optional( this XmlNode node, string elementName )
    {
        string? text = node.ElementTextOptional( elementName );

        // With RoundtripKind, a trailing Z gives Utc, an explicit offset is converted to Local,
        // and text with neither stays Unspecified.
        return text == null ? null : DateTime.Parse( text, null, DateTimeStyles.RoundtripKind );
    }

    public static TResult? ElementTextEnumOptional<TResult>( this XmlNode node, string elementName )
        where TResult : struct
    {
        string? text = node.ElementTextOptional( elementName );

        if( text == null )
            return null;

        // TryParse is case-sensitive and also accepts numeric text, so "99" succeeds even when no
        // member has that value.
        if( !Enum.TryParse( text, out TResult result ) )
        {
            throw new InvalidOperationException( $"Cannot parse enum type={typeof(TResult)} from text={text}" );
        }

        return result;
    }
}
