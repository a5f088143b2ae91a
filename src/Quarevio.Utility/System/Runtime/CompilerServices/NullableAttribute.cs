#if NETSTANDARD2_1
using System;

#pragma warning disable CheckNamespace
namespace System.Runtime.CompilerServices
#pragma warning restore CheckNamespace
{
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>Initializes the attribute with a single argument.</summary>
        /// <param name="a">A nullability flag.</param>
        public NullableAttribute(byte a)
        {
            NullableFlags = new[]
            {
                a
            };
        }

        /// <summary>Initializes the attribute with the list of flag values.</summary>
        /// <param name="a">The list of nullability flag values</param>
        public NullableAttribute(byte[] a)
        {
            NullableFlags = a;
        }
    }
}
#endif
