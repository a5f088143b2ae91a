/*
 * Keys for incident properties kept outside mapped fields, numbered 0 to 14 explicitly so each
 * key's integer value stays fixed if members are reordered.
 */
namespace Quarevio.Server.Definitions
{
    public enum IncidentUnmappedPropertyKey
    {
        TotalCount = 0,
        DestinationType = 1,
        DestinationPath = 2,
        PolicyName = 3,
        OperationId = 4,
        ActivityName = 5,
        ActivityCategoryName = 6,
        PolicyId = 7,
        CategoryId = 8,
        OverrideReason = 9,
        DeviceName = 10,
        DeviceType = 11,
        ToSafeZone = 12,
        DeviceId = 13,
        MaxThreatLevel = 14
    }
}
