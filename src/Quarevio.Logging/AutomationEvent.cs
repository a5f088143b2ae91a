/*
 * Numeric codes for automation log events. Each member has an explicit value, so its code does not
 * depend on its position in the list.
 */
namespace Quarevio.Logging
{
    public enum AutomationEvent
    {
        /// <summary>
        /// Session events sit below 0x0100.
        /// </summary>
        InternalLogin = 0x0001,
        InternalLogout = 0x0002,
        /// <summary>
        /// From here the values run from 0x0100 to 0x0122 with no gaps or repeats, so the next new
        /// event would take 0x0123.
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
        /// <summary>
        /// The extra leading zero leaves the value unchanged: 0x0010C is 0x010C (268), one above
        /// UserInputDetected.
        /// </summary>
        MapiAddinState = 0x0010C,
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
        OcrResult = 0x011a,
        Categorization = 0x011b,
        XmlProtocol = 0x011c,
        ContentScansState = 0x011d,
        SecurityContextRequested = 0x011e,
        OcrState = 0x011f,
        OcrFallback = 0x0120,
        ContentScanSkippedBecauseOfPolicy = 0x0121,
        ContentDocumentInformation = 0x0122
    }
}
