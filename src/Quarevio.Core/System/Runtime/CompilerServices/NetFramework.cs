using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices 
{
    public class RequiredMemberAttribute : Attribute { }
    public class CompilerFeatureRequiredAttribute : Attribute { public CompilerFeatureRequiredAttribute(string name) { } }
}

namespace Quarevio.Core
{
    public static class NetFramework
    {
        public static NetFrameworkType GetCurrent()
        {
#if NET48
            return NetFrameworkType.Net4_8;
#elif NET6_0
            return NetFrameworkType.Net6_0;
#elif NET7_0
            return NetFrameworkType.Net7_0;
#elif NET8_0
            return NetFrameworkType.Net8_0;
#else
            throw new NotSupportedException();
#endif
        }
    }
}
