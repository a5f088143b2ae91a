/*
 * Names the modules a debug log entry can belong to. NotSet is -1, and the other members count up
 * from DBGL at 0.
 */
namespace Quarevio.Logging
{
    public enum DebugModule
    {
        NotSet = -1,
        /// <summary>
        /// The values are implicit, so inserting a member shifts every later value; MOBILE is
        /// currently 38.
        /// </summary>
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
        MAPI,
        WSAutomation,
        TEL,
        O365,
        MOBILE
    }
}
