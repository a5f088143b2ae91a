/*
 * Where a file operation's path points, ranging from local disk through removable media, cloud
 * storage, messaging and printing channels.
 */
namespace Quarevio.Server.Definitions;

/// <summary>
/// Categories of paths used for file operations.
/// CLIENTNAMESPACE::DataLoss::PathType::PathTypes
/// </summary>
public enum FileOperationPathType
{
    /// <summary>
    /// Unknown is -1, so default(FileOperationPathType) is All, which has the value 0.
    /// </summary>
    Unknown = -1,
    All = 0,
    Local = 1,
    ExternUsb = 2,
    Network = 3,
    Ftp = 4,
    ExternCdDvd = 5,
    ExternOther = 6,
    Rdp = 7,
    GoogleDrive = 8,
    OneDrivePersonal = 9,
    Dropbox = 10,
    Cloudbox = 11,
    CloudDrive = 12,
    Web = 13,
    OneDriveBusiness = 14,
    Sharepoint = 15,
    Email = 16,
    WebMail = 17,
    Im = 18,
    Fileshare = 19,
    Mobile = 20,
    Printer = 21,
    VirtualPrint = 22,
    AirDrop = 23,
    Git = 24
}
