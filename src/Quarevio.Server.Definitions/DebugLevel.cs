/*
 * Shared constants and enums for log severity, definition binary files, deployment outcome,
 * destination grouping, detection source and device control. Most members carry explicit numbers,
 * and the trailing comments tie several of them to constants such as LOGLEVEL_DBG or
 * D_EB_TYPE_USB, so renumbering breaks that correspondence. The device enums attach EnumMember
 * strings for serializers that write names instead of numbers, and DetectionSystem attaches
 * Display labels for presentation.
 */
namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Base from which LicenseTier numbers its product tiers. ProductForensics is 128, ProductMac
    /// is 128 + 1 = 129, and so on up to ProductCompliance at 128 + 12 = 140.
    /// </summary>
    public static class LicenseConstant
    {
        public const int LicenseProductBase = 128;
    }

    /// <summary>
    /// Log severities in rising numeric order with gaps between steps, so levels compare by value.
    /// Verbose 100 is the lowest, and Disabled 10000 sits far above Important 1500, the highest
    /// real severity.
    /// </summary>
    public enum DebugLevel
    {
        Verbose = 100,
        Debug = 200, // LOGLEVEL_DBG
        Info = 400, // LOGLEVEL_INFO
        Warning = 600, // LOGLEVEL_WARN
        Error = 800, // LOGLEVEL_ERROR
        Critical = 1000, // LOGLEVEL_CRITICAL
        Important = 1500,
        Disabled = 10000, //ostatni = DISABLED
    }

    /// <summary>
    /// Kinds of binary definition file; Unknown 0 is the default.
    /// </summary>
    public enum DefinitionBinaryFileType
    {
        Unknown = 0,
        WebDetector = 1,
        HookRules = 2,
    }

    /// <summary>
    /// Deployment outcomes: 0 and 1 record success for a first installation or an update, and 2
    /// through 8 each name an error, most of them tied to a deployment step such as database
    /// publish or service backup.
    /// </summary>
    public enum DeployStatusLog
    {
        FirstInstallationOk = 0,
        UpdateOk = 1,
        DatabasePublishError = 2,
        ServiceBackupError = 3,
        ServiceDeployError = 4,
        WebApplicationsError = 5,
        FrontendError = 6,
        IEExceptionsError = 7,
        GeneralError = 8,
    }

    /// <summary>
    /// Destination classification. The two Unassigned members split destinations outside the Safe
    /// and Untrusted groups by how often they are used.
    /// </summary>
    public enum DestinationGroup
    {
        Unknown = 0,
        Safe = 1,
        Untrusted = 2,
        UnassignedAndFrequentlyUsed = 3,
        UnassignedAndNotFrequentlyUsed = 4
    }

    /// <summary>
    /// Source system that produced a detection. Each member carries a Display label for
    /// presentation, and Other is 99, which leaves 13 to 98 unassigned.
    /// </summary>
    public enum DetectionSystem
    {
        [System.ComponentModel.DataAnnotations.Display(Name = "Unknown")]
        Unknown = 0,

        [System.ComponentModel.DataAnnotations.Display(Name = "Endpoint")]
        Endpoint = 1,

        [System.ComponentModel.DataAnnotations.Display(Name = "DLP Gateway")]
        DlpGateway = 2,

        [System.ComponentModel.DataAnnotations.Display(Name = "Mobile Device Management")]
        MobileDeviceManagement = 3,

        [System.ComponentModel.DataAnnotations.Display(Name = "Data Discovery & Classification")]
        DataDiscoveryAndClassification = 4,

        [System.ComponentModel.DataAnnotations.Display(Name = "Secure Web Gateway")]
        SecureWebGateway = 5,

        [System.ComponentModel.DataAnnotations.Display(Name = "Secure Email Gateway")]
        SecureEmailGateway = 6,

        [System.ComponentModel.DataAnnotations.Display(Name = "Digital Rights Management")]
        DigitalRightsManagement = 7,

        [System.ComponentModel.DataAnnotations.Display(Name = "Cloud Access Security Broker")]
        CloudAccessSecurityBroker = 8,

        [System.ComponentModel.DataAnnotations.Display(Name = "Database Activity Monitoring")]
        DatabaseActivityMonitoring = 9,

        [System.ComponentModel.DataAnnotations.Display(Name = "Application-Level DLP")]
        ApplicationLevelDlp = 10,

        [System.ComponentModel.DataAnnotations.Display(Name = "Developer Security")]
        DeveloperSecurity = 11,

        [System.ComponentModel.DataAnnotations.Display(Name = "Data Security Posture Management")]
        DataSecurityPostureManagement = 12,

        [System.ComponentModel.DataAnnotations.Display(Name = "Other")]
        Other = 99,
    }

    /// <summary>
    /// Device control verdicts, serialized by EnumMember as strings such as "readOnly". No member
    /// has the value 4, so Deny is 5 and ReadOnly is 6; IncidentDeviceControlAction repeats these
    /// same numbers.
    /// </summary>
    public enum DeviceControlAction
    {
        [System.Runtime.Serialization.EnumMember(Value = "notSet")]
        NotSet = 0,

        [System.Runtime.Serialization.EnumMember(Value = "allow")]
        Allow = 1,

        [System.Runtime.Serialization.EnumMember(Value = "log")]
        Log = 2,

        [System.Runtime.Serialization.EnumMember(Value = "notify")]
        Notify = 3,

        [System.Runtime.Serialization.EnumMember(Value = "deny")]
        Deny = 5,

        [System.Runtime.Serialization.EnumMember(Value = "readOnly")]
        ReadOnly = 6
    }

    /// <summary>
    /// Operation checked by device control; Connect is 0 and is the default.
    /// </summary>
    public enum DeviceControlOperation
    {
        Connect = 0,
        BluetoothFileTransfer = 1,
    }

    /// <summary>
    /// Device rule kinds. NotDefined is -1, so the default value 0 is ProblematicDevice rather than
    /// the undefined case.
    /// </summary>
    public enum DeviceRuleType
    {
        NotDefined = -1,
        ProblematicDevice = 0,
        NotSupportedDockingStation = 1,
        ExplicitlyTrackedDevice = 2
    }

    /// <summary>
    /// Values of device type according to API documentation.
    /// </summary>
    /// <remarks>
    /// Values from Endpoint.DeviceBasePack.generated.cs (Updated - D_EB_DEVICE_TYPES)
    /// </remarks>
    public enum DeviceType
    {
        /// <summary>
        /// Unknown is -1, so default(DeviceType) is 0, which is Usb.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "unknown")]
        Unknown = -1,

        [System.Runtime.Serialization.EnumMember(Value = "usb")]
        Usb = 0, // D_EB_TYPE_USB

        [System.Runtime.Serialization.EnumMember(Value = "bluetooth")]
        Bluetooth = 1, // D_EB_TYPE_BLUETOOTH

        [System.Runtime.Serialization.EnumMember(Value = "firewire")]
        FireWire = 2, // D_EB_TYPE_FIREWIRE

        [System.Runtime.Serialization.EnumMember(Value = "infrared")]
        Infrared = 3, // D_EB_TYPE_INFRARED

        [System.Runtime.Serialization.EnumMember(Value = "lpt")]
        LPTPort = 4, // D_EB_TYPE_LPT_PORT

        [System.Runtime.Serialization.EnumMember(Value = "com")]
        COMPort = 5, // D_EB_TYPE_COM_PORT

        [System.Runtime.Serialization.EnumMember(Value = "cdDvd")]
        CdDvd = 6, // D_EB_TYPE_CD_DVD

        /// <summary>
        /// No member takes 7; the numbers jump from CdDvd 6 to Modem 8, following the D_EB
        /// constants noted on each line.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "modem")]
        Modem = 8, // D_EB_TYPE_MODEM

        [System.Runtime.Serialization.EnumMember(Value = "monitor")]
        Monitor = 9, // D_EB_TYPE_MONITOR

        [System.Runtime.Serialization.EnumMember(Value = "mouse")]
        Mouse = 10, // D_EB_TYPE_MOUSE

        [System.Runtime.Serialization.EnumMember(Value = "keyboard")]
        Keyboard = 11, // D_EB_TYPE_KEYBOARD

        [System.Runtime.Serialization.EnumMember(Value = "videoAdapter")]
        VideoAdapter = 12, // D_EB_TYPE_VIDEO_ADAPTER

        [System.Runtime.Serialization.EnumMember(Value = "tape")]
        Tape = 13, // D_EB_TYPE_TAPE

        [System.Runtime.Serialization.EnumMember(Value = "windowsCE")]
        WindowsCE = 14, // D_EB_TYPE_WINDOWS_CE

        [System.Runtime.Serialization.EnumMember(Value = "windowsPortable")]
        WindowsPortable = 15, // D_EB_TYPE_WINDOWS_PORTABLE

        [System.Runtime.Serialization.EnumMember(Value = "windowsSideShow")]
        WindowsSideShow = 16, // D_EB_TYPE_WINDOWS_SIDESHOW

        [System.Runtime.Serialization.EnumMember(Value = "floppy")]
        FloppyDrive = 17, // D_EB_TYPE_FLOPPY_DRIVE

        [System.Runtime.Serialization.EnumMember(Value = "cameraScanner")]
        CameraScanner = 18, // D_EB_TYPE_CAMERA_SCANNER

        [System.Runtime.Serialization.EnumMember(Value = "network")]
        Network = 19, // D_EB_TYPE_NETWORK

        [System.Runtime.Serialization.EnumMember(Value = "cardReader")]
        CardReader = 20, // D_EB_TYPE_CARD_READER

        [System.Runtime.Serialization.EnumMember(Value = "disk")]
        Disk = 21, // D_EB_TYPE_DISK

        [System.Runtime.Serialization.EnumMember(Value = "multimedia")]
        Multimedia = 22, // D_EB_TYPE_MULTIMEDIA

        [System.Runtime.Serialization.EnumMember(Value = "printer")]
        Printer = 23, // D_EB_TYPE_PRINTER

        [System.Runtime.Serialization.EnumMember(Value = "sensor")]
        Sensor = 24, // D_EB_TYPE_SENSOR

        [System.Runtime.Serialization.EnumMember(Value = "biometric")]
        Biometric = 25, // D_EB_TYPE_BIOMETRIC

        [System.Runtime.Serialization.EnumMember(Value = "transferCable")]
        TransferCable = 26, // D_EB_TYPE_TRANSFER_CABLE

        [System.Runtime.Serialization.EnumMember(Value = "usbMassStorage")]
        UsbMassStorage = 27, // D_EB_TYPE_USB_MASS_STORAGE

        [System.Runtime.Serialization.EnumMember(Value = "iosDevice")]
        IOSDevice = 28, // D_EB_TYPE_IOS_DEVICE

        /// <summary>
        /// No member takes 29, so BluetoothFileTransfer is 30.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "bluetoothFileTransfer")]
        BluetoothFileTransfer = 30, // D_EB_TYPE_BLUETOOTH_FILE_TRANSFER

        [System.Runtime.Serialization.EnumMember(Value = "volume")]
        Volume = 31, // D_EB_TYPE_VOLUME
        
        /// <summary>
        /// HID, Ports and SCSI carry no D_EB constant, only a note that they apply to Windows
        /// devices.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = "hid")]
        HID = 32, // Windows devices only

        [System.Runtime.Serialization.EnumMember(Value = "ports")]
        Ports = 33, // Windows devices only

        [System.Runtime.Serialization.EnumMember(Value = "scsi")]
        SCSI = 34, // Windows devices only

        /// <summary>
        /// Max is one above the highest device number, SCSI 34, and has no EnumMember string.
        /// COLLECTIONID below shares IOSDevice's value 28, so formatting 28 may yield either name.
        /// </summary>
        Max = 35, // D_EB_TYPE_MAX

        // Apple devices found by collection ID (PathParser.ParseDevicePath).
        COLLECTIONID = IOSDevice,
    }
}
