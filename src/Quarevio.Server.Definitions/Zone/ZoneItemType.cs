namespace Quarevio.Server.Definitions.Zone
{
    public enum ZoneItemType
    {
        /// <summary>
        /// Being zero, All is also the default value of any unassigned ZoneItemType.
        /// </summary>
        All = 0,
        UsbMassStorage = 1,
        Printer = 2,
        Ip = 3,
        NetPath = 4,
        Domain = 5,
        Email = 6,
        PrinterNetwork = 7,
        UsbOthers = 8,
        WindowsPortableDevice = 9,
        FireWire = 10,
        Bluetooth = 11,
        CloudDrive = 12,
        WebCategory = 13,
        IOSDevice = 14,
        Git = 15,
        /// <summary>
        /// Last is one past Git, so it equals the count of the sixteen members before it.
        /// </summary>
        Last = 16,
    }
}
