namespace Quarevio.Utility.Definitions
{
    /// <summary>
    /// The numeric values are stored and compared as integers, so existing numbers must not change.
    /// </summary>
    public enum PathType : int
    {
        NotSet = 0,
        /// <summary>
        /// Local path (C:\blabla.docx)
        /// </summary>
        Local = 1,
        /// <summary>
        /// Network share (\\share\blabla.docx)
        /// </summary>
        Network = 2,
        /// <summary>
        /// Removable USB device
        /// </summary>
        DeviceUSB = 3,
        /// <summary>
        /// CD/DVD device
        /// </summary>
        DeviceCdDvd = 4,
        /// <summary>
        /// Other device (floppy, Bluetooth, etc.)
        /// </summary>
        DeviceOther = 5,
        /// <summary>
        /// Values 6 and above have no descriptions here. Only their names indicate what they mean.
        /// </summary>
        EncryptedDisk = 6,
        RemoteTransfer = 7,
        CloudGDrive = 8,
        CloudDropbox = 9,
        CloudCloudbox = 10,
        CloudOnedrive = 11,
        CloudOnedriveBusiness = 12,
        CloudSharePoint = 13,
        Web = 14,
        DeviceWPD = 15,
        MicrosoftRDP = 16,
    }
}
