using System;

namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Numbers are exchanged with endpoints, so obsolete members keep their values and new items go
    /// only at the end, after 6.
    /// </summary>
    public enum NetworkLayerType 
    {
         // Add new items only on the end! Cannot be changed.

        // The unknown network layer. Can be never set by the server.
        Unknown = 0,
        
        // Network layer is disabled.
        None = 1,
        
        // Classic TDI with high performance.
        TDI = 2,

        // Advanced Windows Filtering Platform.
        WFP = 3,

        // NOT USED !!! - Network layer works if TDI crashed.
        [Obsolete("deprecated, need for compatibility with old endpoint versions", true)]
        Both = 4,

        // Error during network layer proccess
        Error = 5,

        // NOT USED !!! - Use TDI if possible.
        [Obsolete("deprecated, need for compatibility with old endpoint versions", true)]
        Default = 6
    }
}
