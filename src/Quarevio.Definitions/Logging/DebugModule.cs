using Quarevio.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Diagnostics.CodeAnalysis;

namespace Quarevio.Definitions.Logging
{
    /// <summary>
    /// Exported to C++ in the QuarevioPrivate namespace. Members after DBGL are numbered by
    /// position, so add new modules only at the end.
    /// </summary>
    [CppEnumExport(Namespace = "QuarevioPrivate", UseEnumClass = false)]
    public enum DebugModule
    {
        NotSet = -1,
        DBGL = 0,
        MON,
        AMGR,
        COMS,
        CONS,
        DEVC,
        APPC,
        FG,
        HSS,
        LS,
        NETM,
        PROCMON,
        QUAREVIO,
        UA,
        KL,
        CS,
        CATS,
        CF,
        ERS,
        SCH,
        INJ,
        PRC,
        WEBCTX,
        MEMSET,
        FRONT,
        BTL,
        BTLCTRL,
        HELPER,
        CONTENT,
        TRC,
        AUTOMATION,
        WSSetup,
        WS,
        WSService,
        Addin,
        WSAutomation,
        TEL,
        O365,
        MOBILE,
        EndpointConnector,
        CConsole = CONS,
    }
}
