/*
 * Groups COM-visible user message types into numeric bands: DLP messages below 100, Bitlocker from
 * 101, application control from 200, devices from 300, printing from 400, disks and encryption
 * from 500, and 600 for restart information. A member without an explicit value takes the previous
 * value plus one.
 */
using System.Runtime.InteropServices;

namespace Quarevio.Utility.Definitions
{
    [ComVisible(true)]
    public enum UserMessageType
    {
        Unknown = 0,
        DLPNewRestriction,
        DLPUpload,
        DLPEmail,
        /// <summary>
        /// Value 4 is skipped, and DLPFTP and DLPPrint follow as 6 and 7.
        /// </summary>
        DLPRDP = 5,
        DLPFTP,
        DLPPrint,
        DLPDataAccess = 10,
        DLPFileNetworkAccess,
        DLPFileTransfer,
        DLPDataNetworkAccess = 14,
        DLPSingleFile,
        DLPFileSendIM,
        DLPContentScanning,
        BitlockerEncryptionDone = 101,
        Bitlocker2DataDiscEncryptKey,
        Bitlocker2DataDiscEncryptPassword,
        Bitlocker2SystemDiscEncryptKey,
        Bitlocker2SystemDiscEncryptPassword,
        Bitlocker2SystemDiscEncryptPin,
        Bitlocker2SystemDiscRestartPCToFinishPrepare,
        Bitlocker2SystemDiscTryManualPrepare,
        Bitlocker2SystemDiscRestartPCToFinishHWTest,
        Bitlocker2SystemDiscRestartHWTest,
        /// <summary>
        /// Counting on from 101, this member is 111.
        /// </summary>
        Bitlocker2RetryOrFailure,
        AppControlForbiddenRun = 200,
        AppControlForbiddenRunDelayed,
        DeviceRestricted = 300,
        DeviceRestrictedFileSystem,
        DeviceReadOnly,
        PrintQuotaExceeded = 400,
        PrintQuotaExhausted,
        PrintPrinterDenied,
        MounDisk = 500,
        Encrypt,
        EncryptFailed,
        RestartPCInformation = 600,
    };
}
