#if NETSTANDARD2_1
using System;

#pragma warning disable CheckNamespace
namespace System.Runtime.CompilerServices
#pragma warning restore CheckNamespace
{
    [AttributeUsage( AttributeTargets.Class |
                     AttributeTargets.Struct |
                     AttributeTargets.Method |
                     AttributeTargets.Interface |
                     AttributeTargets.Delegate,
        AllowMultiple = false,
        Inherited = false )]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        /// <summary>
        ///     This type is defined by the compiler when nullable contexts are used in an assembly.
        /// </summary>
        /// <param name="a">
        ///     Specifies nullable analysis of references:
        ///     1: if not annotated with a nullable annotation;
        ///     2: if annotated with a nullable annotation.
        /// </param>
        public NullableContextAttribute( byte a )
        {
            Flag = a;
        }
    }
}
#endif
