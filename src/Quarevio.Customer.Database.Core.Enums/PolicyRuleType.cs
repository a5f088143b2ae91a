/*
 * Numbers the rule types stored for policies, from All (0) to VersionControl (45); enforcement and
 * logging kinds share one numeric sequence, and retired kinds keep their numbers.
 */
using System;

namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains rule (policy) types for <see cref="Policies"/> table.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum PolicyRuleType
    {
        All = 0,
        LocalDisk = 1,
        ExtDevice = 2,
        Printer = 3,
        Network = 4,
        /// <summary>
        /// These Obsolete attributes only raise compiler warnings, so the retired numbers 5, 7, 10,
        /// 23 and 25 still compile and stay reserved.
        /// </summary>
        [Obsolete("Not used anymore")]
        CryptLocal = 5,
        CryptExternal = 6,
        [Obsolete("Not used anymore")]
        CryptNetwork = 7,
        Screenshot = 8,
        Clipboard = 9,
        [Obsolete("Not used anymore")]
        Burning = 10,
        AppAccess = 11,
        AppDefTag = 12,
        TagDistr = 13,
        /// <summary>
        /// LoggingExtension through LoggingCreate (14–26) form the logging kinds; LoggingUpload
        /// sits apart at 30.
        /// </summary>
        LoggingExtension = 14,
        LoggingOpen = 15,
        LoggingCopy = 16,
        LoggingMove = 17,
        LoggingCryptOperations = 18,
        LoggingDelete = 19,
        LoggingPrint = 20,
        LoggingScreenshot = 21,
        LoggingClipboard = 22,
        [Obsolete("Not used anymore")]
        LoggingBurning = 23,
        LoggingEmail = 24,
        [Obsolete("Not used anymore")]
        LoggingNotTagged = 25,
        LoggingCreate = 26,
        EncryptedData = 27,
        Email = 28,
        VirtualPrint = 29,
        LoggingUpload = 30,
        Rdp = 31,
        CloudGoogleDrive = 32,
        CloudOneDrivePersonal = 33,
        CloudDropbox = 34,
        CloudCloudbox = 35,
        TagDistrSystemPaths = 36,
        CloudOneDriveBussiness = 37,
        CloudSharepoint = 38,
        IM = 39,
        Upload = 40,
        EmailAttachments = 41,
        UploadWebmail = 42,
        UploadFileShare = 43,
        NetworkShare = 44,
        VersionControl = 45,
    }
}
