/*
 * Full description of one data category: identity (id, Sid, name, description), priority,
 * clipboard mode, category type, the metadata-tag and user-classification switches, its content
 * configurations and its extensions.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DataCategoryModel
{
    public long Id { get; set; }

    public string Sid { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int Priority { get; set; }

    public ClipboardMode ClipboardMode { get; set; }

    public DataCategoryType DataCategoryType { get; set; }

    public bool HasMetadataTag { get; set; }

    public bool UseForUserClassification { get; set; }

    public List<ContentConfigModel>? ContentConfigs { get; set; }

    public DataCategoryExtensionsModel Extensions { get; set; }

    public DataCategoryModel(long id,
        string sid,
        string name,
        string description,
        int priority,
        ClipboardMode clipboardMode,
        DataCategoryType dataCategoryType,
        bool hasMetadataTag,
        bool useForUserClassification,
        IEnumerable<ContentConfigModel>? contentConfigs,
        DataCategoryExtensionsModel extensions)
    {
        Id = id;
        Sid = sid;
        Name = name;
        Description = description;
        Priority = priority;
        ClipboardMode = clipboardMode;
        DataCategoryType = dataCategoryType;
        HasMetadataTag = hasMetadataTag;
        UseForUserClassification = useForUserClassification;
        // Content configurations are copied into a new list, or left null when none are passed.
        // Extensions, by contrast, is stored by reference and may be null, since nothing checks
        // it.
        ContentConfigs = contentConfigs?.ToList();
        Extensions = extensions;
    }

    public DataCategoryModel() { }
}
