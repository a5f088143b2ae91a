/*
 * Carries data loss prevention file-operation events. DlpLogsSetModel holds a list of
 * FileOperationLogModel entries plus an ApplicationModel list that entries can reference by
 * ApplicationHash. Each entry records the user, start and end times, the operation and action, the
 * paths and devices at both ends, size and classification. It can also carry mail, print and
 * action-context details. LogCount counts file-operation logs only.
 */
using Quarevio.Customer.Database.Core.Models;
using Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;
using Quarevio.Customer.Endpoint.Core.Models.Environment;
using Quarevio.Definitions;
using Quarevio.Server.Definitions;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.Log
{
    public class DlpLogsSetModel : ILogModel
    {
        public int LogCount => FileOperationLogs.Count;
        public List<ApplicationModel> Applications { get; set; } = new();
        public List<FileOperationLogModel> FileOperationLogs { get; set; } = new();
    }

    /// <summary>
    /// Explains why an action was taken. Each two-argument constructor sets Type and fills only one
    /// of ReasonDescription or DynamicDlpLogContext, and the parameterless constructor leaves both
    /// null.
    /// </summary>
    public class FileOperationLogActionContextModel
    {
        public ActionContext Type { get; set; }
        public string? ReasonDescription { get; set; }
        public DynamicDlpLogContext? DynamicDlpLogContext { get; set; }

        public FileOperationLogActionContextModel()
        {

        }

        public FileOperationLogActionContextModel(ActionContext type, string? reasonDescription)
        {
            Type = type;
            ReasonDescription = reasonDescription;
        }

        public FileOperationLogActionContextModel(ActionContext type, DynamicDlpLogContext? dynamicDlpLogContext)
        {
            Type = type;
            DynamicDlpLogContext = dynamicDlpLogContext;
        }
    }

    /// <summary>
    /// One file operation. ApplicationHash, the devices, the cloud paths, the mail and print logs,
    /// OperationId, PolicyId, ActionContext and OriginalTags may be null. SourcePath,
    /// DestinationPath, DataCategories and ClassificationDetail have no initializer, so they also
    /// start null until they are set.
    /// </summary>
    public class FileOperationLogModel
    {
        public Environment.UserTreeModel User { get; set; } = null!;
        public string? ApplicationHash { get; set; }
        public DateTimeOffset DateTimeStart { get; set; }
        public DateTimeOffset DateTimeEnd { get; set; }
        public OperationType OperationType { get; set; }
        public FileOperationAction Action { get; set; }
        public bool IsDynamic { get; set; }
        public int Count { get; set; }
        public Modules Module { get; set; }
        public long FileSize { get; set; }
        public FileOperationLogPathModel SourcePath { get; set; }
        public DeviceModel? SourceDevice { get; set; }
        public FileOperationLogPathModel DestinationPath { get; set; }
        public DeviceModel? DestinationDevice { get; set; }
        public FileOperationLogCloudExtensionPathsModel? CloudExtensionPaths { get; set; }
        public bool IsShadowCopy { get; set; }
        public string ShadowCopyGuid { get; set; }
        public bool IsToSafeZone { get; set; }
        public bool IsWebmail { get; set; }
        public bool IsFileshare { get; set; }
        public bool IsIm { get; set; }
        public DataCategoriesModel DataCategories { get; set; }
        public MailMonitorLogModel? MailMonitorLog { get; set; }
        public PrintLogModel? PrintLog { get; set; }
        public Guid? OperationId { get; set; }
        public long? PolicyId { get; set; }
        public ClassificationDetailModel ClassificationDetail { get; set; }
        public FileOperationLogActionContextModel? ActionContext { get; set; }
        public List<Guid>? OriginalTags { get; set; }
    }
}
