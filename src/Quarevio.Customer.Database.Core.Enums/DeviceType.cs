namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Types of external devices.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum DeviceType
    {
        /// <summary>
        /// Unknown is -1, so zero is a real device (Usb) rather than a default or empty marker.
        /// </summary>
        Unknown = -1,
        
        Usb = 0,
        Bluetooth = 1,
        FireWire = 2,
        Infrared = 3,
        LPTPort = 4,
        COMPort = 5,
        CdDvd = 6,
        /// <summary>
        /// Value 7 is unassigned; do not give it a new meaning without checking stored data.
        /// </summary>
        Modem = 8,
        Monitor = 9,
        Mouse = 10,
        Keyboard = 11,
        VideoAdapter = 12,
        Tape = 13,
        WindowsCE = 14,
        WindowsPortable = 15,
        WindowsSideShow = 16,
        FloppyDrive = 17,
        CameraScanner = 18,
        Network = 19,
        CardReader = 20,
        Disk = 21,
        Multimedia = 22,
        Printer = 23,
        Sensor = 24,
        Biometric = 25,
        TransferCable = 26,
        UsbMassStorage = 27,
        Volume = 28,
        HID = 29,
        Ports = 30,
        SCSI = 31,

        /// <summary>
        /// Max sits one above the highest real device and may serve as a count or array bound, so
        /// new types must go before it and Max must be raised.
        /// </summary>
        Max = 32 // this must be the last record - do not add any more items below
    }
}
