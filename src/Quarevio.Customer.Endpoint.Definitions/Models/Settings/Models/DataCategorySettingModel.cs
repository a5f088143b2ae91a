/*
 * Describes a data category by numeric id, GUID, name, description and a clipboard restriction
 * spreading flag. One constructor leaves everything at its default and the other sets all five
 * values.
 */
using System;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class DataCategorySettingModel
{
    public long Id { get; set; }
    public Guid Sid { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public bool IsClipboardRestrictionSpreadingEnabled { get; set; }

    public DataCategorySettingModel()
    {

    }

    public DataCategorySettingModel(long id, Guid sid, string name, string description, bool isClipboardRestrictionSpreadingEnabled)
    {
        Id = id;
        Sid = sid;
        Name = name;
        Description = description;
        IsClipboardRestrictionSpreadingEnabled = isClipboardRestrictionSpreadingEnabled;
    }
}
