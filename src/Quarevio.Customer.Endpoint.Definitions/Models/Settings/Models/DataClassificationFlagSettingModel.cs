/*
 * Describes a classification flag by GUID and name, with four booleans for content, context, file
 * property and third-party. The parameterless constructor leaves every boolean false and the name
 * null.
 */
using System;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class DataClassificationFlagSettingModel
{
    public Guid Sid { get; set; }
    public string Name { get; set; }
    public bool Content { get; set; }
    public bool Context { get; set; }
    public bool FileProperty { get; set; }
    public bool ThirdParty { get; set; }

    public DataClassificationFlagSettingModel()
    {
    }

    public DataClassificationFlagSettingModel(Guid sid, string name, bool content, bool context, bool fileProperty, bool thirdParty)
    {
        Sid = sid;
        Name = name;
        Content = content;
        Context = context;
        FileProperty = fileProperty;
        ThirdParty = thirdParty;
    }
}
