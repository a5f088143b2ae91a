using System;

namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Set of possible hooks for module NetMonitor. Can be set from console, but not from server
    /// </summary>
    public enum NetworkLayerType
    {
        /// <summary>
        /// The obsolete members are marked as errors, so code cannot use them, but their numbers
        /// stay reserved for older endpoints.
        /// </summary>
        Unknown = 0,
        None = 1,
        TDI = 2,
        WFP = 3,
        [Obsolete("deprecated, need for compatibility with old endpoint versions", true)]
        Both = 4,
        Error = 5,
        [Obsolete("deprecated, need for compatibility with old endpoint versions", true)]
        Default = 6
    }
}
