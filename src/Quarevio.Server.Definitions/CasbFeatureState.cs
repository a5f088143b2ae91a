/*
 * Feature state; Inactive is zero, so an unset value reads as Inactive.
 */
namespace Quarevio.Server.Definitions;

public enum CasbFeatureState
{
    Inactive,
    Active,
    WaitingForRecords
}
