/*
 * Reads typed values from an XElement's attributes through XAttribute's explicit conversions. The
 * methods that return a value type throw ArgumentNullException when the attribute is absent, while
 * AttributeString and AttributeLongOptional return null instead. AttributeBoolInt and
 * AttributeEnum read integers through AttributeInt.
 */
using System;
using System.Xml.Linq;

namespace Quarevio.Utility.Extensions;

public static class XElementExtensions
{
    public static string AttributeString( this XElement element, string attributeName )
    {
        return (string)element.Attribute( attributeName );
    }

    public static bool AttributeBool( this XElement element, string attributeName )
    {
        return (bool)element.Attribute( attributeName );
    }

    public static bool AttributeBoolInt( this XElement element, string attributeName )
    {
        // Any nonzero integer counts as true, so "2" gives true, while "true" fails the int parse
        // and throws.
        return element.AttributeInt( attributeName ) != 0;
    }

    public static int AttributeInt( this XElement element, string attributeName )
    {
        return (int)element.Attribute( attributeName );
    }

    public static long AttributeLong( this XElement element, string attributeName )
    {
        return (long)element.Attribute( attributeName );
    }

    public static long? AttributeLongOptional( this XElement element, string attributeName )
    {
        XAttribute attribute = element.Attribute( attributeName );

        return attribute == null ? null : (long?)attribute;
    }

    public static TType AttributeEnum<TType>( this XElement element, string attributeName ) where TType : struct, IConvertible
    {
        // Enum.ToObject does not check that the value is defined, so an attribute of 99 yields an
        // undefined TType value.
        return (TType)Enum.ToObject( typeof(TType), element.AttributeInt( attributeName ) );
    }
}
