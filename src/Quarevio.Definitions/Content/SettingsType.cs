/*
 * Settings kinds with explicit values 0 to 13; Xml-prefixed and plain variants sit side by side,
 * such as XmlContent = 1 and Content = 5.
 */
using Quarevio.Attributes;

namespace Quarevio.Definitions.Content
{
    [CppEnumExport(Ignore = true)]
    public enum SettingsType
    {
        Unknown = 0,
        XmlContent = 1,
        XmlUserDictionaries = 2,
        XmlOcr = 3,
        XmlFlags = 4,
        Content = 5,
        UserDictionaries = 6,
        DataClassification = 7,
        Workspace = 8,
        Telemetry = 9,
        Casb = 10,
        OutlookAddinUsers = 11,
        JsonFlags = 12,
        SmartClassification = 13
    }
}
