/*
 * Names the console pages as enum members, numbered from zero in declaration order.
 */
namespace Quarevio.Customer.Database.Core.Enums;

public enum ConsolePageType
{
    DataSecurity,
    Dashboard,
    Users,
    Workspace,
    Endpoints,
    AppsWebs,
    Policies,
    ContentClassification,
    SettingsUsers,
    SettingsGroups
}
