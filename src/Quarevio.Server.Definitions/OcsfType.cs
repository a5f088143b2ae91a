/*
 * Defines one integer enum that names security event types, each with a readable label given
 * through the Display attribute imported here. Every value is a six-digit number built as class
 * number times 100 plus activity number, so 100105 is class 1001 with activity 5. Within each
 * class, 00 is the Unknown entry and 99 is the Other entry, and the specific activities are
 * numbered upward from 01 between them. The leading digit gathers classes into broader families,
 * and each label repeats the same split as "Class: Activity". The enum holds no state or behaviour
 * of its own.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// The underlying type is the default int, which easily holds the largest value here, 600799.
    /// Every member has an explicit number, so reordering members changes nothing, but editing a
    /// number changes what that integer casts to. Casting an unlisted integer such as 100115 still
    /// succeeds and gives a value with no name, and Enum.IsDefined returns false for it, so a cast
    /// alone does not prove a received number is one of these members.
    /// </summary>
    public enum OcsfType
    {
        /// <summary>
        /// File system class 1001 runs from 100100 to 100114, with 100199 as Other. For example,
        /// Open is 1001 * 100 + 14 = 100114. Integer division by 100 gives back 1001, and the
        /// remainder gives back 14. This split works for every member because no activity number
        /// reaches 100.
        /// </summary>
        [Display(Name = "File System Activity: Unknown")]
        FileSystemActivityUnknown = 100100,

        [Display(Name = "File System Activity: Create")]
        FileSystemActivityCreate = 100101,

        [Display(Name = "File System Activity: Read")]
        FileSystemActivityRead = 100102,

        [Display(Name = "File System Activity: Update")]
        FileSystemActivityUpdate = 100103,

        [Display(Name = "File System Activity: Delete")]
        FileSystemActivityDelete = 100104,

        [Display(Name = "File System Activity: Rename")]
        FileSystemActivityRename = 100105,

        [Display(Name = "File System Activity: Set Attributes")]
        FileSystemActivitySetAttributes = 100106,

        [Display(Name = "File System Activity: Set Security")]
        FileSystemActivitySetSecurity = 100107,

        [Display(Name = "File System Activity: Get Attributes")]
        FileSystemActivityGetAttributes = 100108,

        [Display(Name = "File System Activity: Get Security")]
        FileSystemActivityGetSecurity = 100109,

        [Display(Name = "File System Activity: Encrypt")]
        FileSystemActivityEncrypt = 100110,

        [Display(Name = "File System Activity: Decrypt")]
        FileSystemActivityDecrypt = 100111,

        [Display(Name = "File System Activity: Mount")]
        FileSystemActivityMount = 100112,

        [Display(Name = "File System Activity: Unmount")]
        FileSystemActivityUnmount = 100113,

        [Display(Name = "File System Activity: Open")]
        FileSystemActivityOpen = 100114,

        [Display(Name = "File System Activity: Other")]
        FileSystemActivityOther = 100199,

        /// <summary>
        /// Class 1002 has only Load (01) and Unload (02) between Unknown 100200 and Other 100299.
        /// For example, 100202 / 100 = 1002 with remainder 2.
        /// </summary>
        [Display(Name = "Kernel Extension Activity: Unknown")]
        KernelExtensionActivityUnknown = 100200,

        [Display(Name = "Kernel Extension Activity: Load")]
        KernelExtensionActivityLoad = 100201,

        [Display(Name = "Kernel Extension Activity: Unload")]
        KernelExtensionActivityUnload = 100202,

        [Display(Name = "Kernel Extension Activity: Other")]
        KernelExtensionActivityOther = 100299,

        /// <summary>
        /// In class 1003, Delete is activity 3, while in class 1001 Delete is activity 4. An
        /// activity number therefore means something only together with its class: 100303 and
        /// 100104 are both Delete.
        /// </summary>
        [Display(Name = "Kernel Activity: Unknown")]
        KernelActivityUnknown = 100300,

        [Display(Name = "Kernel Activity: Create")]
        KernelActivityCreate = 100301,

        [Display(Name = "Kernel Activity: Read")]
        KernelActivityRead = 100302,

        [Display(Name = "Kernel Activity: Delete")]
        KernelActivityDelete = 100303,

        [Display(Name = "Kernel Activity: Invoke")]
        KernelActivityInvoke = 100304,

        [Display(Name = "Kernel Activity: Other")]
        KernelActivityOther = 100399,

        /// <summary>
        /// Class 1004 uses activities 01 to 08. The labels write DEP in capitals, but the member
        /// names spell it Dep, so label text cannot be rebuilt from member names just by splitting
        /// on capitals.
        /// </summary>
        [Display(Name = "Memory Activity: Unknown")]
        MemoryActivityUnknown = 100400,

        [Display(Name = "Memory Activity: Allocate Page")]
        MemoryActivityAllocatePage = 100401,

        [Display(Name = "Memory Activity: Modify Page")]
        MemoryActivityModifyPage = 100402,

        [Display(Name = "Memory Activity: Delete Page")]
        MemoryActivityDeletePage = 100403,

        [Display(Name = "Memory Activity: Buffer Overflow")]
        MemoryActivityBufferOverflow = 100404,

        [Display(Name = "Memory Activity: Disable DEP")]
        MemoryActivityDisableDep = 100405,

        [Display(Name = "Memory Activity: Enable DEP")]
        MemoryActivityEnableDep = 100406,

        [Display(Name = "Memory Activity: Read")]
        MemoryActivityRead = 100407,

        [Display(Name = "Memory Activity: Write")]
        MemoryActivityWrite = 100408,

        [Display(Name = "Memory Activity: Other")]
        MemoryActivityOther = 100499,

        /// <summary>
        /// Class 1005 reuses the activity numbers of class 1002, Load 01 and Unload 02. Only the
        /// class part tells 100501 apart from 100201.
        /// </summary>
        [Display(Name = "Module Activity: Unknown")]
        ModuleActivityUnknown = 100500,

        [Display(Name = "Module Activity: Load")]
        ModuleActivityLoad = 100501,

        [Display(Name = "Module Activity: Unload")]
        ModuleActivityUnload = 100502,

        [Display(Name = "Module Activity: Other")]
        ModuleActivityOther = 100599,

        /// <summary>
        /// Class 1006 numbers Create through Start as 01 to 06. Update is 02 here but 03 in class
        /// 1001, which is one more case where activity numbers cannot be compared across classes.
        /// </summary>
        [Display(Name = "Scheduled Job Activity: Unknown")]
        ScheduledJobActivityUnknown = 100600,

        [Display(Name = "Scheduled Job Activity: Create")]
        ScheduledJobActivityCreate = 100601,

        [Display(Name = "Scheduled Job Activity: Update")]
        ScheduledJobActivityUpdate = 100602,

        [Display(Name = "Scheduled Job Activity: Delete")]
        ScheduledJobActivityDelete = 100603,

        [Display(Name = "Scheduled Job Activity: Enable")]
        ScheduledJobActivityEnable = 100604,

        [Display(Name = "Scheduled Job Activity: Disable")]
        ScheduledJobActivityDisable = 100605,

        [Display(Name = "Scheduled Job Activity: Start")]
        ScheduledJobActivityStart = 100606,

        [Display(Name = "Scheduled Job Activity: Other")]
        ScheduledJobActivityOther = 100699,

        /// <summary>
        /// Class 1007 is the last class whose values begin with 1. It has activities 01 to 05. The
        /// member ProcessActivitySetUserId spells "Id", while its label spells "ID".
        /// </summary>
        [Display(Name = "Process Activity: Unknown")]
        ProcessActivityUnknown = 100700,

        [Display(Name = "Process Activity: Launch")]
        ProcessActivityLaunch = 100701,

        [Display(Name = "Process Activity: Terminate")]
        ProcessActivityTerminate = 100702,

        [Display(Name = "Process Activity: Open")]
        ProcessActivityOpen = 100703,

        [Display(Name = "Process Activity: Inject")]
        ProcessActivityInject = 100704,

        [Display(Name = "Process Activity: Set User ID")]
        ProcessActivitySetUserId = 100705,

        [Display(Name = "Process Activity: Other")]
        ProcessActivityOther = 100799,

        /// <summary>
        /// The second family starts here at 200100. Dividing any value by 100000 gives its leading
        /// digit: 100101 gives 1 and 200101 gives 2. Class 2001 has Create 01, Update 02 and Close
        /// 03.
        /// </summary>
        [Display(Name = "Security Finding: Unknown")]
        SecurityFindingUnknown = 200100,

        [Display(Name = "Security Finding: Create")]
        SecurityFindingCreate = 200101,

        [Display(Name = "Security Finding: Update")]
        SecurityFindingUpdate = 200102,

        [Display(Name = "Security Finding: Close")]
        SecurityFindingClose = 200103,

        [Display(Name = "Security Finding: Other")]
        SecurityFindingOther = 200199,

        /// <summary>
        /// Class 2002 uses the same Create, Update and Close activities, numbered 01 to 03, so its
        /// values run 200201 to 200203.
        /// </summary>
        [Display(Name = "Vulnerability Finding: Unknown")]
        VulnerabilityFindingUnknown = 200200,

        [Display(Name = "Vulnerability Finding: Create")]
        VulnerabilityFindingCreate = 200201,

        [Display(Name = "Vulnerability Finding: Update")]
        VulnerabilityFindingUpdate = 200202,

        [Display(Name = "Vulnerability Finding: Close")]
        VulnerabilityFindingClose = 200203,

        [Display(Name = "Vulnerability Finding: Other")]
        VulnerabilityFindingOther = 200299,

        /// <summary>
        /// Class 2003 repeats the Create, Update and Close pattern, at 200301 to 200303, bounded by
        /// Unknown 200300 and Other 200399.
        /// </summary>
        [Display(Name = "Compliance Finding: Unknown")]
        ComplianceFindingUnknown = 200300,

        [Display(Name = "Compliance Finding: Create")]
        ComplianceFindingCreate = 200301,

        [Display(Name = "Compliance Finding: Update")]
        ComplianceFindingUpdate = 200302,

        [Display(Name = "Compliance Finding: Close")]
        ComplianceFindingClose = 200303,

        [Display(Name = "Compliance Finding: Other")]
        ComplianceFindingOther = 200399,

        /// <summary>
        /// Class 2004 follows the same three-activity pattern. For example, Close is 2004 * 100 + 3
        /// = 200403.
        /// </summary>
        [Display(Name = "Detection Finding: Unknown")]
        DetectionFindingUnknown = 200400,

        [Display(Name = "Detection Finding: Create")]
        DetectionFindingCreate = 200401,

        [Display(Name = "Detection Finding: Update")]
        DetectionFindingUpdate = 200402,

        [Display(Name = "Detection Finding: Close")]
        DetectionFindingClose = 200403,

        [Display(Name = "Detection Finding: Other")]
        DetectionFindingOther = 200499,

        /// <summary>
        /// Class 2005 follows the same pattern, with values 200501 to 200503 between 200500 and
        /// 200599.
        /// </summary>
        [Display(Name = "Incident Finding: Unknown")]
        IncidentFindingUnknown = 200500,

        [Display(Name = "Incident Finding: Create")]
        IncidentFindingCreate = 200501,

        [Display(Name = "Incident Finding: Update")]
        IncidentFindingUpdate = 200502,

        [Display(Name = "Incident Finding: Close")]
        IncidentFindingClose = 200503,

        [Display(Name = "Incident Finding: Other")]
        IncidentFindingOther = 200599,

        /// <summary>
        /// Class 2006 is the only finding class here with a fourth activity, Suppressed at 04
        /// (200604). Code that assumes every finding class ends at Close would miss it.
        /// </summary>
        [Display(Name = "Data Security Finding: Unknown")]
        DataSecurityFindingUnknown = 200600,

        [Display(Name = "Data Security Finding: Create")]
        DataSecurityFindingCreate = 200601,

        [Display(Name = "Data Security Finding: Update")]
        DataSecurityFindingUpdate = 200602,

        [Display(Name = "Data Security Finding: Close")]
        DataSecurityFindingClose = 200603,

        [Display(Name = "Data Security Finding: Suppressed")]
        DataSecurityFindingSuppressed = 200604,

        [Display(Name = "Data Security Finding: Other")]
        DataSecurityFindingOther = 200699,

        /// <summary>
        /// Class 3001 opens the third family and has the most activities within it, 01 to 11. The
        /// labels write MFA in capitals, while the member names spell it Mfa.
        /// </summary>
        [Display(Name = "Account Change: Unknown")]
        AccountChangeUnknown = 300100,

        [Display(Name = "Account Change: Create")]
        AccountChangeCreate = 300101,

        [Display(Name = "Account Change: Enable")]
        AccountChangeEnable = 300102,

        [Display(Name = "Account Change: Password Change")]
        AccountChangePasswordChange = 300103,

        [Display(Name = "Account Change: Password Reset")]
        AccountChangePasswordReset = 300104,

        [Display(Name = "Account Change: Disable")]
        AccountChangeDisable = 300105,

        [Display(Name = "Account Change: Delete")]
        AccountChangeDelete = 300106,

        [Display(Name = "Account Change: Attach Policy")]
        AccountChangeAttachPolicy = 300107,

        [Display(Name = "Account Change: Detach Policy")]
        AccountChangeDetachPolicy = 300108,

        [Display(Name = "Account Change: Lock")]
        AccountChangeLock = 300109,

        [Display(Name = "Account Change: MFA Factor Enable")]
        AccountChangeMfaFactorEnable = 300110,

        [Display(Name = "Account Change: MFA Factor Disable")]
        AccountChangeMfaFactorDisable = 300111,

        [Display(Name = "Account Change: Other")]
        AccountChangeOther = 300199,

        /// <summary>
        /// Class 3002 has activities 01 to 06. The member AuthenticationTicket (300203) drops the
        /// repeated word that its label "Authentication: Authentication Ticket" keeps, so a search
        /// by member name and a search by label text can return different results.
        /// </summary>
        [Display(Name = "Authentication: Unknown")]
        AuthenticationUnknown = 300200,

        [Display(Name = "Authentication: Logon")]
        AuthenticationLogon = 300201,

        [Display(Name = "Authentication: Logoff")]
        AuthenticationLogoff = 300202,

        [Display(Name = "Authentication: Authentication Ticket")]
        AuthenticationTicket = 300203,

        [Display(Name = "Authentication: Service Ticket Request")]
        AuthenticationServiceTicketRequest = 300204,

        [Display(Name = "Authentication: Service Ticket Renew")]
        AuthenticationServiceTicketRenew = 300205,

        [Display(Name = "Authentication: Preauth")]
        AuthenticationPreauth = 300206,

        [Display(Name = "Authentication: Other")]
        AuthenticationOther = 300299,

        /// <summary>
        /// Class 3003 has two activities: Assign Privileges at 300301 and Assign Groups at 300302.
        /// </summary>
        [Display(Name = "Authorize Session: Unknown")]
        AuthorizeSessionUnknown = 300300,

        [Display(Name = "Authorize Session: Assign Privileges")]
        AuthorizeSessionAssignPrivileges = 300301,

        [Display(Name = "Authorize Session: Assign Groups")]
        AuthorizeSessionAssignGroups = 300302,

        [Display(Name = "Authorize Session: Other")]
        AuthorizeSessionOther = 300399,

        /// <summary>
        /// Class 3004 numbers Create, Read, Update and Delete as 01 to 04, the same order and
        /// numbers used later by class 6003.
        /// </summary>
        [Display(Name = "Entity Management: Unknown")]
        EntityManagementUnknown = 300400,

        [Display(Name = "Entity Management: Create")]
        EntityManagementCreate = 300401,

        [Display(Name = "Entity Management: Read")]
        EntityManagementRead = 300402,

        [Display(Name = "Entity Management: Update")]
        EntityManagementUpdate = 300403,

        [Display(Name = "Entity Management: Delete")]
        EntityManagementDelete = 300404,

        [Display(Name = "Entity Management: Other")]
        EntityManagementOther = 300499,

        /// <summary>
        /// Class 3005 has Assign Privileges 01 and Revoke Privileges 02. Class 3006 numbers these
        /// two the same way, at 300601 and 300602.
        /// </summary>
        [Display(Name = "User Access Management: Unknown")]
        UserAccessManagementUnknown = 300500,

        [Display(Name = "User Access Management: Assign Privileges")]
        UserAccessManagementAssignPrivileges = 300501,

        [Display(Name = "User Access Management: Revoke Privileges")]
        UserAccessManagementRevokePrivileges = 300502,

        [Display(Name = "User Access Management: Other")]
        UserAccessManagementOther = 300599,

        /// <summary>
        /// In class 3006, Delete (05) comes before Create (06). Sorting these members by value
        /// therefore lists Delete ahead of Create.
        /// </summary>
        [Display(Name = "Group Management: Unknown")]
        GroupManagementUnknown = 300600,

        [Display(Name = "Group Management: Assign Privileges")]
        GroupManagementAssignPrivileges = 300601,

        [Display(Name = "Group Management: Revoke Privileges")]
        GroupManagementRevokePrivileges = 300602,

        [Display(Name = "Group Management: Add User")]
        GroupManagementAddUser = 300603,

        [Display(Name = "Group Management: Remove User")]
        GroupManagementRemoveUser = 300604,

        [Display(Name = "Group Management: Delete")]
        GroupManagementDelete = 300605,

        [Display(Name = "Group Management: Create")]
        GroupManagementCreate = 300606,

        [Display(Name = "Group Management: Other")]
        GroupManagementOther = 300699,

        /// <summary>
        /// Class 4001 starts the fourth family. Its activities Open, Close, Reset, Fail, Refuse and
        /// Traffic are numbered 01 to 06, and class 4007 repeats exactly this list with the same
        /// numbers.
        /// </summary>
        [Display(Name = "Network Activity: Unknown")]
        NetworkActivityUnknown = 400100,

        [Display(Name = "Network Activity: Open")]
        NetworkActivityOpen = 400101,

        [Display(Name = "Network Activity: Close")]
        NetworkActivityClose = 400102,

        [Display(Name = "Network Activity: Reset")]
        NetworkActivityReset = 400103,

        [Display(Name = "Network Activity: Fail")]
        NetworkActivityFail = 400104,

        [Display(Name = "Network Activity: Refuse")]
        NetworkActivityRefuse = 400105,

        [Display(Name = "Network Activity: Traffic")]
        NetworkActivityTraffic = 400106,

        [Display(Name = "Network Activity: Other")]
        NetworkActivityOther = 400199,

        /// <summary>
        /// Class 4002 numbers Connect through Trace as 01 to 08, in alphabetical order of the
        /// method names. For example, Get is 4002 * 100 + 3 = 400203.
        /// </summary>
        [Display(Name = "HTTP Activity: Unknown")]
        HttpActivityUnknown = 400200,

        [Display(Name = "HTTP Activity: Connect")]
        HttpActivityConnect = 400201,

        [Display(Name = "HTTP Activity: Delete")]
        HttpActivityDelete = 400202,

        [Display(Name = "HTTP Activity: Get")]
        HttpActivityGet = 400203,

        [Display(Name = "HTTP Activity: Head")]
        HttpActivityHead = 400204,

        [Display(Name = "HTTP Activity: Options")]
        HttpActivityOptions = 400205,

        [Display(Name = "HTTP Activity: Post")]
        HttpActivityPost = 400206,

        [Display(Name = "HTTP Activity: Put")]
        HttpActivityPut = 400207,

        [Display(Name = "HTTP Activity: Trace")]
        HttpActivityTrace = 400208,

        [Display(Name = "HTTP Activity: Other")]
        HttpActivityOther = 400299,

        /// <summary>
        /// Class 4003 numbers Query 01 and Response 02, then jumps to Traffic at 06 (400306). Code
        /// must not assume the activities in a class are contiguous; a loop that stops at the first
        /// unused number after Unknown would never reach Traffic.
        /// </summary>
        [Display(Name = "DNS Activity: Unknown")]
        DnsActivityUnknown = 400300,

        [Display(Name = "DNS Activity: Query")]
        DnsActivityQuery = 400301,

        [Display(Name = "DNS Activity: Response")]
        DnsActivityResponse = 400302,

        [Display(Name = "DNS Activity: Traffic")]
        DnsActivityTraffic = 400306,

        [Display(Name = "DNS Activity: Other")]
        DnsActivityOther = 400399,

        /// <summary>
        /// Class 4004 covers the message kinds Discover through Expire as activities 01 to 09, so
        /// its values run 400401 to 400409.
        /// </summary>
        [Display(Name = "DHCP Activity: Unknown")]
        DhcpActivityUnknown = 400400,

        [Display(Name = "DHCP Activity: Discover")]
        DhcpActivityDiscover = 400401,

        [Display(Name = "DHCP Activity: Offer")]
        DhcpActivityOffer = 400402,

        [Display(Name = "DHCP Activity: Request")]
        DhcpActivityRequest = 400403,

        [Display(Name = "DHCP Activity: Decline")]
        DhcpActivityDecline = 400404,

        [Display(Name = "DHCP Activity: Ack")]
        DhcpActivityAck = 400405,

        [Display(Name = "DHCP Activity: Nak")]
        DhcpActivityNak = 400406,

        [Display(Name = "DHCP Activity: Release")]
        DhcpActivityRelease = 400407,

        [Display(Name = "DHCP Activity: Inform")]
        DhcpActivityInform = 400408,

        [Display(Name = "DHCP Activity: Expire")]
        DhcpActivityExpire = 400409,

        [Display(Name = "DHCP Activity: Other")]
        DhcpActivityOther = 400499,

        /// <summary>
        /// Class 4005 numbers Initial Request through Traffic as 01 to 06, between Unknown 400500
        /// and Other 400599.
        /// </summary>
        [Display(Name = "RDP Activity: Unknown")]
        RdpActivityUnknown = 400500,

        [Display(Name = "RDP Activity: Initial Request")]
        RdpActivityInitialRequest = 400501,

        [Display(Name = "RDP Activity: Initial Response")]
        RdpActivityInitialResponse = 400502,

        [Display(Name = "RDP Activity: Connect Request")]
        RdpActivityConnectRequest = 400503,

        [Display(Name = "RDP Activity: Connect Response")]
        RdpActivityConnectResponse = 400504,

        [Display(Name = "RDP Activity: TLS Handshake")]
        RdpActivityTlsHandshake = 400505,

        [Display(Name = "RDP Activity: Traffic")]
        RdpActivityTraffic = 400506,

        [Display(Name = "RDP Activity: Other")]
        RdpActivityOther = 400599,

        /// <summary>
        /// Class 4006 uses 01 to 06 for the six file dispositions, from Supersede (400601) to
        /// Overwrite If (400606).
        /// </summary>
        [Display(Name = "SMB Activity: Unknown")]
        SmbActivityUnknown = 400600,

        [Display(Name = "SMB Activity: File Supersede")]
        SmbActivityFileSupersede = 400601,

        [Display(Name = "SMB Activity: File Open")]
        SmbActivityFileOpen = 400602,

        [Display(Name = "SMB Activity: File Create")]
        SmbActivityFileCreate = 400603,

        [Display(Name = "SMB Activity: File Open If")]
        SmbActivityFileOpenIf = 400604,

        [Display(Name = "SMB Activity: File Overwrite")]
        SmbActivityFileOverwrite = 400605,

        [Display(Name = "SMB Activity: File Overwrite If")]
        SmbActivityFileOverwriteIf = 400606,

        [Display(Name = "SMB Activity: Other")]
        SmbActivityOther = 400699,

        /// <summary>
        /// Class 4007 repeats class 4001's activity list with the same numbers. Reset is therefore
        /// 400103 in one class and 400703 in the other.
        /// </summary>
        [Display(Name = "SSH Activity: Unknown")]
        SshActivityUnknown = 400700,

        [Display(Name = "SSH Activity: Open")]
        SshActivityOpen = 400701,

        [Display(Name = "SSH Activity: Close")]
        SshActivityClose = 400702,

        [Display(Name = "SSH Activity: Reset")]
        SshActivityReset = 400703,

        [Display(Name = "SSH Activity: Fail")]
        SshActivityFail = 400704,

        [Display(Name = "SSH Activity: Refuse")]
        SshActivityRefuse = 400705,

        [Display(Name = "SSH Activity: Traffic")]
        SshActivityTraffic = 400706,

        [Display(Name = "SSH Activity: Other")]
        SshActivityOther = 400799,

        /// <summary>
        /// Class 4008 numbers Put, Get, Poll, Delete, Rename and List as 01 to 06. Note that Get is
        /// 02 here, while in class 4002 it is 03.
        /// </summary>
        [Display(Name = "FTP Activity: Unknown")]
        FtpActivityUnknown = 400800,

        [Display(Name = "FTP Activity: Put")]
        FtpActivityPut = 400801,

        [Display(Name = "FTP Activity: Get")]
        FtpActivityGet = 400802,

        [Display(Name = "FTP Activity: Poll")]
        FtpActivityPoll = 400803,

        [Display(Name = "FTP Activity: Delete")]
        FtpActivityDelete = 400804,

        [Display(Name = "FTP Activity: Rename")]
        FtpActivityRename = 400805,

        [Display(Name = "FTP Activity: List")]
        FtpActivityList = 400806,

        [Display(Name = "FTP Activity: Other")]
        FtpActivityOther = 400899,

        /// <summary>
        /// Class 4009 has Send, Receive and Scan as 01 to 03. Classes 4011 and 4012 use the same
        /// three activities with the same numbers.
        /// </summary>
        [Display(Name = "Email Activity: Unknown")]
        EmailActivityUnknown = 400900,

        [Display(Name = "Email Activity: Send")]
        EmailActivitySend = 400901,

        [Display(Name = "Email Activity: Receive")]
        EmailActivityReceive = 400902,

        [Display(Name = "Email Activity: Scan")]
        EmailActivityScan = 400903,

        [Display(Name = "Email Activity: Other")]
        EmailActivityOther = 400999,

        /// <summary>
        /// Class numbers above 4009 carry into the thousands digit, but the class-times-100 rule
        /// does not change. For example, 401014 / 100 = 4010 and 401014 % 100 = 14, which is Open.
        /// This class runs 01 to 16.
        /// </summary>
        [Display(Name = "Network File Activity: Unknown")]
        NetworkFileActivityUnknown = 401000,

        [Display(Name = "Network File Activity: Upload")]
        NetworkFileActivityUpload = 401001,

        [Display(Name = "Network File Activity: Download")]
        NetworkFileActivityDownload = 401002,

        [Display(Name = "Network File Activity: Update")]
        NetworkFileActivityUpdate = 401003,

        [Display(Name = "Network File Activity: Delete")]
        NetworkFileActivityDelete = 401004,

        [Display(Name = "Network File Activity: Rename")]
        NetworkFileActivityRename = 401005,

        [Display(Name = "Network File Activity: Copy")]
        NetworkFileActivityCopy = 401006,

        [Display(Name = "Network File Activity: Move")]
        NetworkFileActivityMove = 401007,

        [Display(Name = "Network File Activity: Restore")]
        NetworkFileActivityRestore = 401008,

        [Display(Name = "Network File Activity: Preview")]
        NetworkFileActivityPreview = 401009,

        [Display(Name = "Network File Activity: Lock")]
        NetworkFileActivityLock = 401010,

        [Display(Name = "Network File Activity: Unlock")]
        NetworkFileActivityUnlock = 401011,

        [Display(Name = "Network File Activity: Share")]
        NetworkFileActivityShare = 401012,

        [Display(Name = "Network File Activity: Unshare")]
        NetworkFileActivityUnshare = 401013,

        [Display(Name = "Network File Activity: Open")]
        NetworkFileActivityOpen = 401014,

        [Display(Name = "Network File Activity: Sync")]
        NetworkFileActivitySync = 401015,

        [Display(Name = "Network File Activity: Unsync")]
        NetworkFileActivityUnsync = 401016,

        [Display(Name = "Network File Activity: Other")]
        NetworkFileActivityOther = 401099,

        /// <summary>
        /// Class 4011 repeats Send, Receive and Scan as 01 to 03, at 401101 to 401103.
        /// </summary>
        [Display(Name = "Email File Activity: Unknown")]
        EmailFileActivityUnknown = 401100,

        [Display(Name = "Email File Activity: Send")]
        EmailFileActivitySend = 401101,

        [Display(Name = "Email File Activity: Receive")]
        EmailFileActivityReceive = 401102,

        [Display(Name = "Email File Activity: Scan")]
        EmailFileActivityScan = 401103,

        [Display(Name = "Email File Activity: Other")]
        EmailFileActivityOther = 401199,

        /// <summary>
        /// Class 4012 follows the same three-activity pattern. For example, Scan is 4012 * 100 + 3
        /// = 401203.
        /// </summary>
        [Display(Name = "Email URL Activity: Unknown")]
        EmailUrlActivityUnknown = 401200,

        [Display(Name = "Email URL Activity: Send")]
        EmailUrlActivitySend = 401201,

        [Display(Name = "Email URL Activity: Receive")]
        EmailUrlActivityReceive = 401202,

        [Display(Name = "Email URL Activity: Scan")]
        EmailUrlActivityScan = 401203,

        [Display(Name = "Email URL Activity: Other")]
        EmailUrlActivityOther = 401299,

        /// <summary>
        /// Class 4013 numbers seven activities, 01 to 07, from Symmetric Active Exchange (401301)
        /// to Private Use Case (401307).
        /// </summary>
        [Display(Name = "NTP Activity: Unknown")]
        NtpActivityUnknown = 401300,

        [Display(Name = "NTP Activity: Symmetric Active Exchange")]
        NtpActivitySymmetricActiveExchange = 401301,

        [Display(Name = "NTP Activity: Symmetric Passive Response")]
        NtpActivitySymmetricPassiveResponse = 401302,

        [Display(Name = "NTP Activity: Client Synchronization")]
        NtpActivityClientSynchronization = 401303,

        [Display(Name = "NTP Activity: Server Response")]
        NtpActivityServerResponse = 401304,

        [Display(Name = "NTP Activity: Broadcast")]
        NtpActivityBroadcast = 401305,

        [Display(Name = "NTP Activity: Control")]
        NtpActivityControl = 401306,

        [Display(Name = "NTP Activity: Private Use Case")]
        NtpActivityPrivateUseCase = 401307,

        [Display(Name = "NTP Activity: Other")]
        NtpActivityOther = 401399,

        /// <summary>
        /// Class 4014 is the last class whose values begin with 4. It has Open, Close and Renew as
        /// 01 to 03.
        /// </summary>
        [Display(Name = "Tunnel Activity: Unknown")]
        TunnelActivityUnknown = 401400,

        [Display(Name = "Tunnel Activity: Open")]
        TunnelActivityOpen = 401401,

        [Display(Name = "Tunnel Activity: Close")]
        TunnelActivityClose = 401402,

        [Display(Name = "Tunnel Activity: Renew")]
        TunnelActivityRenew = 401403,

        [Display(Name = "Tunnel Activity: Other")]
        TunnelActivityOther = 401499,

        /// <summary>
        /// The fifth family starts at 500100. Class 5001 has just Log 01 and Collect 02, a pair
        /// that several classes in this family reuse.
        /// </summary>
        [Display(Name = "Device Inventory Info: Unknown")]
        DeviceInventoryInfoUnknown = 500100,

        [Display(Name = "Device Inventory Info: Log")]
        DeviceInventoryInfoLog = 500101,

        [Display(Name = "Device Inventory Info: Collect")]
        DeviceInventoryInfoCollect = 500102,

        [Display(Name = "Device Inventory Info: Other")]
        DeviceInventoryInfoOther = 500199,

        /// <summary>
        /// Class 5002 uses the same Log and Collect pair, at 500201 and 500202.
        /// </summary>
        [Display(Name = "Device Config State: Unknown")]
        DeviceConfigStateUnknown = 500200,

        [Display(Name = "Device Config State: Log")]
        DeviceConfigStateLog = 500201,

        [Display(Name = "Device Config State: Collect")]
        DeviceConfigStateCollect = 500202,

        [Display(Name = "Device Config State: Other")]
        DeviceConfigStateOther = 500299,

        /// <summary>
        /// Class 5003 repeats Log and Collect, at 500301 and 500302, bounded by 500300 and 500399.
        /// </summary>
        [Display(Name = "User Inventory Info: Unknown")]
        UserInventoryInfoUnknown = 500300,

        [Display(Name = "User Inventory Info: Log")]
        UserInventoryInfoLog = 500301,

        [Display(Name = "User Inventory Info: Collect")]
        UserInventoryInfoCollect = 500302,

        [Display(Name = "User Inventory Info: Other")]
        UserInventoryInfoOther = 500399,

        /// <summary>
        /// Class 5004 has Log and Collect. After 500499 the numbering resumes at 500600, so no
        /// member has class 5005, and casting a value such as 500500 gives an unnamed value.
        /// </summary>
        [Display(Name = "Operating System Patch State: Unknown")]
        OperatingSystemPatchStateUnknown = 500400,

        [Display(Name = "Operating System Patch State: Log")]
        OperatingSystemPatchStateLog = 500401,

        [Display(Name = "Operating System Patch State: Collect")]
        OperatingSystemPatchStateCollect = 500402,

        [Display(Name = "Operating System Patch State: Other")]
        OperatingSystemPatchStateOther = 500499,

        /// <summary>
        /// Class 5006 has one activity, Query at 01. The member name is the class name followed by
        /// the activity name, which is why it ends in QueryQuery.
        /// </summary>
        [Display(Name = "Kernel Object Query: Unknown")]
        KernelObjectQueryUnknown = 500600,

        [Display(Name = "Kernel Object Query: Query")]
        KernelObjectQueryQuery = 500601,

        [Display(Name = "Kernel Object Query: Other")]
        KernelObjectQueryOther = 500699,

        /// <summary>
        /// Class 5007 has the single Query activity at 500701, between Unknown 500700 and Other
        /// 500799.
        /// </summary>
        [Display(Name = "File Query: Unknown")]
        FileQueryUnknown = 500700,

        [Display(Name = "File Query: Query")]
        FileQueryQuery = 500701,

        [Display(Name = "File Query: Other")]
        FileQueryOther = 500799,

        /// <summary>
        /// Class 5008 follows the same single-Query pattern, at 500801.
        /// </summary>
        [Display(Name = "Folder Query: Unknown")]
        FolderQueryUnknown = 500800,

        [Display(Name = "Folder Query: Query")]
        FolderQueryQuery = 500801,

        [Display(Name = "Folder Query: Other")]
        FolderQueryOther = 500899,

        /// <summary>
        /// Class 5009 has Query at 500901. Its Other value, 500999, is the last one before the
        /// class number passes 5009.
        /// </summary>
        [Display(Name = "Admin Group Query: Unknown")]
        AdminGroupQueryUnknown = 500900,

        [Display(Name = "Admin Group Query: Query")]
        AdminGroupQueryQuery = 500901,

        [Display(Name = "Admin Group Query: Other")]
        AdminGroupQueryOther = 500999,

        /// <summary>
        /// Class 5010 is where the class number carries into the thousands digit: 501001 / 100 =
        /// 5010 with remainder 1.
        /// </summary>
        [Display(Name = "Job Query: Unknown")]
        JobQueryUnknown = 501000,

        [Display(Name = "Job Query: Query")]
        JobQueryQuery = 501001,

        [Display(Name = "Job Query: Other")]
        JobQueryOther = 501099,

        /// <summary>
        /// Class 5011 has the single Query activity at 501101.
        /// </summary>
        [Display(Name = "Module Query: Unknown")]
        ModuleQueryUnknown = 501100,

        [Display(Name = "Module Query: Query")]
        ModuleQueryQuery = 501101,

        [Display(Name = "Module Query: Other")]
        ModuleQueryOther = 501199,

        /// <summary>
        /// Class 5012 has Query at 501201, bounded by 501200 and 501299.
        /// </summary>
        [Display(Name = "Network Connection Query: Unknown")]
        NetworkConnectionQueryUnknown = 501200,

        [Display(Name = "Network Connection Query: Query")]
        NetworkConnectionQueryQuery = 501201,

        [Display(Name = "Network Connection Query: Other")]
        NetworkConnectionQueryOther = 501299,

        /// <summary>
        /// Class 5013 follows the same pattern, at 501301. Its label starts with "Networks", which
        /// keeps it distinct from the "Network Connection" class just above.
        /// </summary>
        [Display(Name = "Networks Query: Unknown")]
        NetworksQueryUnknown = 501300,

        [Display(Name = "Networks Query: Query")]
        NetworksQueryQuery = 501301,

        [Display(Name = "Networks Query: Other")]
        NetworksQueryOther = 501399,

        /// <summary>
        /// Class 5014 has Query at 501401.
        /// </summary>
        [Display(Name = "Peripheral Device Query: Unknown")]
        PeripheralDeviceQueryUnknown = 501400,

        [Display(Name = "Peripheral Device Query: Query")]
        PeripheralDeviceQueryQuery = 501401,

        [Display(Name = "Peripheral Device Query: Other")]
        PeripheralDeviceQueryOther = 501499,

        /// <summary>
        /// Class 5015 has Query at 501501. The same word, Process, is also the name of class 1007,
        /// so the leading digit separates 100701 from 501501.
        /// </summary>
        [Display(Name = "Process Query: Unknown")]
        ProcessQueryUnknown = 501500,

        [Display(Name = "Process Query: Query")]
        ProcessQueryQuery = 501501,

        [Display(Name = "Process Query: Other")]
        ProcessQueryOther = 501599,

        /// <summary>
        /// Class 5016 has Query at 501601, between 501600 and 501699.
        /// </summary>
        [Display(Name = "Service Query: Unknown")]
        ServiceQueryUnknown = 501600,

        [Display(Name = "Service Query: Query")]
        ServiceQueryQuery = 501601,

        [Display(Name = "Service Query: Other")]
        ServiceQueryOther = 501699,

        /// <summary>
        /// Class 5017 follows the single-Query pattern, at 501701.
        /// </summary>
        [Display(Name = "User Session Query: Unknown")]
        UserSessionQueryUnknown = 501700,

        [Display(Name = "User Session Query: Query")]
        UserSessionQueryQuery = 501701,

        [Display(Name = "User Session Query: Other")]
        UserSessionQueryOther = 501799,

        /// <summary>
        /// Class 5018 is the last Query class here, at 501801.
        /// </summary>
        [Display(Name = "User Query: Unknown")]
        UserQueryUnknown = 501800,

        [Display(Name = "User Query: Query")]
        UserQueryQuery = 501801,

        [Display(Name = "User Query: Other")]
        UserQueryOther = 501899,

        /// <summary>
        /// Class 5019 reuses the Log and Collect pair of class 5002. 500201 and 501901 therefore
        /// share activity 1 and differ only in their class part.
        /// </summary>
        [Display(Name = "Device Config State Change: Unknown")]
        DeviceConfigStateChangeUnknown = 501900,

        [Display(Name = "Device Config State Change: Log")]
        DeviceConfigStateChangeLog = 501901,

        [Display(Name = "Device Config State Change: Collect")]
        DeviceConfigStateChangeCollect = 501902,

        [Display(Name = "Device Config State Change: Other")]
        DeviceConfigStateChangeOther = 501999,

        /// <summary>
        /// The sixth family starts at 600100. Class 6001 numbers Create through Share as 01 to 09.
        /// </summary>
        [Display(Name = "Web Resources Activity: Unknown")]
        WebResourcesActivityUnknown = 600100,

        [Display(Name = "Web Resources Activity: Create")]
        WebResourcesActivityCreate = 600101,

        [Display(Name = "Web Resources Activity: Read")]
        WebResourcesActivityRead = 600102,

        [Display(Name = "Web Resources Activity: Update")]
        WebResourcesActivityUpdate = 600103,

        [Display(Name = "Web Resources Activity: Delete")]
        WebResourcesActivityDelete = 600104,

        [Display(Name = "Web Resources Activity: Search")]
        WebResourcesActivitySearch = 600105,

        [Display(Name = "Web Resources Activity: Import")]
        WebResourcesActivityImport = 600106,

        [Display(Name = "Web Resources Activity: Export")]
        WebResourcesActivityExport = 600107,

        [Display(Name = "Web Resources Activity: Share")]
        WebResourcesActivityShare = 600108,

        [Display(Name = "Web Resources Activity: Other")]
        WebResourcesActivityOther = 600199,

        /// <summary>
        /// Class 6002 numbers Install, Remove, Start and Stop as 01 to 04, so its values run 600201
        /// to 600204.
        /// </summary>
        [Display(Name = "Application Lifecycle: Unknown")]
        ApplicationLifecycleUnknown = 600200,

        [Display(Name = "Application Lifecycle: Install")]
        ApplicationLifecycleInstall = 600201,

        [Display(Name = "Application Lifecycle: Remove")]
        ApplicationLifecycleRemove = 600202,

        [Display(Name = "Application Lifecycle: Start")]
        ApplicationLifecycleStart = 600203,

        [Display(Name = "Application Lifecycle: Stop")]
        ApplicationLifecycleStop = 600204,

        [Display(Name = "Application Lifecycle: Other")]
        ApplicationLifecycleOther = 600299,

        /// <summary>
        /// Class 6003 has Create, Read, Update and Delete as 01 to 04, with the same activity
        /// numbers as class 3004 (for example 300403 and 600303 are both Update).
        /// </summary>
        [Display(Name = "API Activity: Unknown")]
        ApiActivityUnknown = 600300,

        [Display(Name = "API Activity: Create")]
        ApiActivityCreate = 600301,

        [Display(Name = "API Activity: Read")]
        ApiActivityRead = 600302,

        [Display(Name = "API Activity: Update")]
        ApiActivityUpdate = 600303,

        [Display(Name = "API Activity: Delete")]
        ApiActivityDelete = 600304,

        [Display(Name = "API Activity: Other")]
        ApiActivityOther = 600399,

        /// <summary>
        /// Class 6004 numbers Access Grant, Deny, Revoke and Error as 01 to 04, at 600401 to
        /// 600404.
        /// </summary>
        [Display(Name = "Web Resource Access Activity: Unknown")]
        WebResourceAccessActivityUnknown = 600400,

        [Display(Name = "Web Resource Access Activity: Access Grant")]
        WebResourceAccessActivityAccessGrant = 600401,

        [Display(Name = "Web Resource Access Activity: Access Deny")]
        WebResourceAccessActivityAccessDeny = 600402,

        [Display(Name = "Web Resource Access Activity: Access Revoke")]
        WebResourceAccessActivityAccessRevoke = 600403,

        [Display(Name = "Web Resource Access Activity: Access Error")]
        WebResourceAccessActivityAccessError = 600404,

        [Display(Name = "Web Resource Access Activity: Other")]
        WebResourceAccessActivityOther = 600499,

        /// <summary>
        /// Class 6005 numbers ten activities, 01 to 10. Create is 06 here, while many other classes
        /// use 01 for Create, so activity numbers cannot be compared across classes.
        /// </summary>
        [Display(Name = "Datastore Activity: Unknown")]
        DatastoreActivityUnknown = 600500,

        [Display(Name = "Datastore Activity: Read")]
        DatastoreActivityRead = 600501,

        [Display(Name = "Datastore Activity: Update")]
        DatastoreActivityUpdate = 600502,

        [Display(Name = "Datastore Activity: Connect")]
        DatastoreActivityConnect = 600503,

        [Display(Name = "Datastore Activity: Query")]
        DatastoreActivityQuery = 600504,

        [Display(Name = "Datastore Activity: Write")]
        DatastoreActivityWrite = 600505,

        [Display(Name = "Datastore Activity: Create")]
        DatastoreActivityCreate = 600506,

        [Display(Name = "Datastore Activity: Delete")]
        DatastoreActivityDelete = 600507,

        [Display(Name = "Datastore Activity: List")]
        DatastoreActivityList = 600508,

        [Display(Name = "Datastore Activity: Encrypt")]
        DatastoreActivityEncrypt = 600509,

        [Display(Name = "Datastore Activity: Decrypt")]
        DatastoreActivityDecrypt = 600510,

        [Display(Name = "Datastore Activity: Other")]
        DatastoreActivityOther = 600599,

        /// <summary>
        /// Class 6006 has the same sixteen activities, in the same order and with the same numbers,
        /// as class 4010. For example, Rename is 401005 there and 600605 here, a difference of
        /// (6006 - 4010) * 100 = 199600.
        /// </summary>
        [Display(Name = "File Hosting Activity: Unknown")]
        FileHostingActivityUnknown = 600600,

        [Display(Name = "File Hosting Activity: Upload")]
        FileHostingActivityUpload = 600601,

        [Display(Name = "File Hosting Activity: Download")]
        FileHostingActivityDownload = 600602,

        [Display(Name = "File Hosting Activity: Update")]
        FileHostingActivityUpdate = 600603,

        [Display(Name = "File Hosting Activity: Delete")]
        FileHostingActivityDelete = 600604,

        [Display(Name = "File Hosting Activity: Rename")]
        FileHostingActivityRename = 600605,

        [Display(Name = "File Hosting Activity: Copy")]
        FileHostingActivityCopy = 600606,

        [Display(Name = "File Hosting Activity: Move")]
        FileHostingActivityMove = 600607,

        [Display(Name = "File Hosting Activity: Restore")]
        FileHostingActivityRestore = 600608,

        [Display(Name = "File Hosting Activity: Preview")]
        FileHostingActivityPreview = 600609,

        [Display(Name = "File Hosting Activity: Lock")]
        FileHostingActivityLock = 600610,

        [Display(Name = "File Hosting Activity: Unlock")]
        FileHostingActivityUnlock = 600611,

        [Display(Name = "File Hosting Activity: Share")]
        FileHostingActivityShare = 600612,

        [Display(Name = "File Hosting Activity: Unshare")]
        FileHostingActivityUnshare = 600613,

        [Display(Name = "File Hosting Activity: Open")]
        FileHostingActivityOpen = 600614,

        [Display(Name = "File Hosting Activity: Sync")]
        FileHostingActivitySync = 600615,

        [Display(Name = "File Hosting Activity: Unsync")]
        FileHostingActivityUnsync = 600616,

        [Display(Name = "File Hosting Activity: Other")]
        FileHostingActivityOther = 600699,

        /// <summary>
        /// Class 6007 numbers Started through Delayed as 01 to 10. Its Other value, 600799, is the
        /// largest value in the enum.
        /// </summary>
        [Display(Name = "Scan Activity: Unknown")]
        ScanActivityUnknown = 600700,

        [Display(Name = "Scan Activity: Started")]
        ScanActivityStarted = 600701,

        [Display(Name = "Scan Activity: Completed")]
        ScanActivityCompleted = 600702,

        [Display(Name = "Scan Activity: Cancelled")]
        ScanActivityCancelled = 600703,

        [Display(Name = "Scan Activity: Duration Violation")]
        ScanActivityDurationViolation = 600704,

        [Display(Name = "Scan Activity: Pause Violation")]
        ScanActivityPauseViolation = 600705,

        [Display(Name = "Scan Activity: Error")]
        ScanActivityError = 600706,

        [Display(Name = "Scan Activity: Paused")]
        ScanActivityPaused = 600707,

        [Display(Name = "Scan Activity: Resumed")]
        ScanActivityResumed = 600708,

        [Display(Name = "Scan Activity: Restarted")]
        ScanActivityRestarted = 600709,

        [Display(Name = "Scan Activity: Delayed")]
        ScanActivityDelayed = 600710,

        [Display(Name = "Scan Activity: Other")]
        ScanActivityOther = 600799,
    }
}
