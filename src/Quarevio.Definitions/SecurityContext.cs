using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quarevio.Attributes;
using System;
using System.Runtime.Serialization;

namespace Quarevio.Definitions
{
    /// <summary>
    /// Members are numbered by position from 0. Add new channels just before ChannelsCount so
    /// existing numbers stay the same.
    /// </summary>
    public enum ChannelType
    {
        [EnumMember(Value = "unknown")]
        Unknown = 0,

        [EnumMember(Value = "upload")]
        Upload,       // File uploads to web sites in browsers.

        [EnumMember(Value = "mail")]
        Mail,         // Desktop-based email clients (MS Outlook, Mozilla Thunderbird).

        [EnumMember(Value = "im")]
        IM,           // IM and video clients (Skype, Signal, Viber,...)

        [EnumMember(Value = "externalDevices")]
        ExternalDevices,        // External devices.

        [EnumMember(Value = "network")]
        Network,      // Local and network file-base cloud CSP apps (OneDrive, Google Drive, ...).

        [EnumMember(Value = "networkShare")]
        NetworkShare,    // Accessing local network file shares.

        [EnumMember(Value = "versionControl")]
        VersionControl,  // Detecting drivers and folders used by version control systems (SVN, ...)

        [EnumMember(Value = "localPaths")]
        LocalPaths,      // Local paths (not containing network share).

        [EnumMember(Value = "print")]
        Print,        // Printing, both standard local printers and virtual printers are supported.

        [EnumMember(Value = "exclusiveAccess")]
        ExclusiveAccess,    // Exclusive access to specific macros without quarevio service.

        [EnumMember(Value = "screenshots")]
        Screenshots,        // Screenshot attempt notifications

        [EnumMember(Value = "clipboard")]
        Clipboard,       // All clipboard operations (Paste (CtrlV or right mouse button), New Document (Ctrl + n), Insert Picture (Alt + n + p), Insert Object (Alt + n + j), Insert File (Alt + n + f)).

        [EnumMember(Value = "remoteTransfer")]
        RemoteTransfer,    // Remote transfer statistics.

        [EnumMember(Value = "googleDrive")]
        GoogleDrive,    // Google drive

        [EnumMember(Value = "oneDrivePersonal")]
        OneDrivePersonal,    // OneDrive personal

        [EnumMember(Value = "oneDriveBusiness")]
        OneDriveBusiness,    // OneDrive business

        [EnumMember(Value = "sharePoint")]
        SharePoint,    // SharePoint

        [EnumMember(Value = "dropBox")]
        DropBox,       // DropBox

        [EnumMember(Value = "cloudBox")]
        CloudBox,      // CloudBox

        [EnumMember(Value = "virtualPrint")]
        VirtualPrint,  // Virtual printing

        [EnumMember(Value = "m365Share")]
        M365Share,     // SharePoint / OneDrive sharing

        [EnumMember(Value = "airDrop")]
        Airdrop,        // AirDrop / Quick share

        [EnumMember(Value = "googleDriveShare")]
        GoogleDriveShare,    // Google drive Share

        /// <summary>
        /// Not a real channel. Its value, 24, equals the number of channels before it and can size
        /// arrays indexed by channel.
        /// </summary>
        [EnumMember(Value = "channelsCount")]
        ChannelsCount,
    }

    /// <summary>
    /// Values are exported to C++. Do not renumber existing members.
    /// </summary>
    [CppEnumExport(UseNamespace = false)]
    public enum ActionContext
    {
        [EnumMember(Value = "none")]
        None = 0,

        [EnumMember(Value = "overrideUserDefined")]
        OverrideUserDefined,

        [EnumMember(Value = "overrideOneTimeException")]
        OverrideOneTimeException,

        [EnumMember(Value = "overrideNotSensitive")]
        OverrideNotSensitive,

        [EnumMember(Value = "overrideAuthorized")]
        OverrideAuthorized,

        [EnumMember(Value = "notificationCancel")]
        NotificationCancel,

        [EnumMember(Value = "notificationContinue")]
        NotificationContinue,

        [EnumMember(Value = "godmode")]
        Godmode,

        [EnumMember(Value = "allowPolicySkipContent")]
        AllowPolicySkipContent,

        [EnumMember(Value = "deviceControlIgnoredDevice")]
        DeviceControlIgnoredDevice,

        [EnumMember(Value = "dynamicDlpActionChanged")]
        DynamicDlpActionChanged,

        [EnumMember(Value = "dynamicDlpExceeded")]
        DynamicDlpExceeded,

        [EnumMember(Value = "userTagAdded")]
        UserTagAdded,

        [EnumMember(Value = "userTagUpgraded")]
        UserTagUpgraded,

        [EnumMember(Value = "userTagDowngraded")]
        UserTagDowngraded,

        [EnumMember(Value = "userTagRemoved")]
        UserTagRemoved,

        /// <summary>
        /// Pinned at 100, away from the sequential override and notification values, so new members
        /// can be added below it.
        /// </summary>
        [EnumMember(Value = "cancelByProcess")]
        CancelByProcess = 100,
    }

    /// <summary>
    /// Unknown is -1, so the default value 0 is Firefox.
    /// </summary>
    [CppEnumExport(UseNamespace = false)]
    public enum BrowserType
    {
        Unknown = -1,
        Firefox,
        Chrome,
        Opera,
        IE,
        Edge,
        EdgeChromium,
        SeaMonkey,
        Tor,
        Yandex
    }

    /// <summary>
    /// Exported to C++ as DCEDeactivationAction. NotSet is -1, so 0 means Activate.
    /// </summary>
    [CppEnumExport(CustomName = "DCEDeactivationAction", UseNamespace = false)]
    public enum DeactivationAction
    {
        NotSet = -1,
        Activate,
        Deactivate,
        HardDeactivate
    }

    /// <summary>
    /// No member has the value 0, so default(CertificateValidationMode) is not a named mode.
    /// </summary>
    public enum CertificateValidationMode
    {
        Moderate = 1,
        Strict = 2
    }

    /// <summary>
    /// Starts at 1, so 0 is not a valid drive type.
    /// </summary>
    public enum CloudDriveType
    {
        [EnumMember(Value = "sharePointTenant")]
        SharePointTenant = 1,

        [EnumMember(Value = "sharePointSiteTeam")]
        SharePointSiteTeam,

        [EnumMember(Value = "sharePointFolder")]
        SharePointFolder,

        [EnumMember(Value = "oneDriveBusinessTenant")]
        OneDriveBusinessTenant
    }

    public enum DestinationCasbType
    {
        [EnumMember(Value = "core")]
        Core = 0,

        [EnumMember(Value = "all")]
        All
    }

    /// <summary>
    /// Kept out of the C++ export.
    /// </summary>
    [CppEnumExport(Ignore = true)]
    public enum DlpAction
    {
        [EnumMember(Value = "notSet")]
        NotSet = 0,

        [EnumMember(Value = "allow")]
        Allow,

        [EnumMember(Value = "log")]
        Log,

        [EnumMember(Value = "notify")]
        Notify,

        [EnumMember(Value = "crypt")]
        Crypt,

        [EnumMember(Value = "readOnly")]
        ReadOnly,

        [EnumMember(Value = "denyOrOverride")]
        DenyOrOverride,

        [EnumMember(Value = "deny")]
        Deny
    }
}
