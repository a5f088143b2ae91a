using System;

namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains application types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum ApplicationType
    {
        Unknown = 0,
        Normal = 1,
        /// <summary>
        /// Obsolete with warnings only; the values stay readable but must not be used for new
        /// logic.
        /// </summary>
        [Obsolete("use only for visualisation")]
        ModernApp = 2,
        [Obsolete("use only for visualisation")]
        ModernAppHosted = 3,
        [Obsolete("do not use")]
        ModernAppFramework = 4,
        MicrosoftStore = 5,
        MacOs = 6,
    }
}
