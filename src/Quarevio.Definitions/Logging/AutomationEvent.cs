/*
 * Automation event codes in two groups: internal events from 0x0001 to 0x0003, and service events
 * from 0x0100 upward. No member has the value 0, so default(AutomationEvent) matches no named
 * event.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quarevio.Definitions.Logging
{
    public enum AutomationEvent
    {
        InternalLogin = 0x0001,
        InternalLogout = 0x0002,
        /// <summary>
        /// 0x03 equals 0x0003; it continues the internal group after InternalLogout.
        /// </summary>
        InternalDebugLevelChange = 0x03,

        /// <summary>
        /// The second group starts at 0x0100 (256) and rises by one with no gaps, up to 0x0127
        /// (295).
        /// </summary>
        SettingsSavedToDB = 0x0100,
        SettingsReceivedHSS = 0x0101,
        SettingsReceivedDC = 0x0102,
        SettingsReceivedNetmonitor = 0x0103,
        SettingsReceivedTagger = 0x0104,
        SettingsReceivedApplicationControl = 0x0105,
        SettingsReceivedUserApplication = 0x0106,
        SectionReceivedSTGuard = 0x0107,
        LogsSavedIntoLocalDB = 0x0108,
        STCServiceInitialized = 0x0109,
        ClassificationTaskFinished = 0x010A,
        UserInputDetected = 0x010B,
        MapiAddinState = 0x010C,
        LogsSavedToDB = 0x010D,
        WSSStoredProcedureExecuted = 0x010E,
        AlertSent = 0x010F,
        VirtualPrint = 0x0110,
        ShadowCopyStarted = 0x0111,
        ShadowCopyFinished = 0x0112,
        ShadowCopyCancelled = 0x0113,
        ProcessStartTimeInitInternal = 0x0114,
        ProcessStartTimeInitHooks = 0x0115,
        ProcessStartTimeInitComplete = 0x0116,
        TelemetryRequestReceived = 0x0117,
        TelemetryRequestAssembled = 0x0118,
        TelemetrySent = 0x0119,
        OcrResult = 0x011A,

        // Content categorization stuff
        Categorization = 0x011B,
        XmlProtocol = 0x011C,
        ContentScansState = 0x011D,
        SecurityContextRequested = 0x011E,
        OcrState = 0x011F,
        OcrFallback = 0x0120,
        ContentScanSkippedBecauseOfPolicy = 0x0121,
        ContentDocumentInformation = 0x0122,
        SecurityContextSendToCasb = 0x0123,
        DCDriverStatus = 0x0124,
        SecurityContextCasbRequestQuery = 0x0125,
        SecurityContextCasbReceiveQuery = 0x0126,
        /// <summary>
        /// The last and highest code, 0x0127 = 295.
        /// </summary>
        ProcessApplicationIdentification = 0x0127
    }
}
