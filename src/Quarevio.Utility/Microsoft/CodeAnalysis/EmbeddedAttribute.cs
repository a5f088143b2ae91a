using System;

namespace Microsoft.CodeAnalysis;

#if NETSTANDARD2_1
internal sealed class EmbeddedAttribute : Attribute
{
}
#endif
