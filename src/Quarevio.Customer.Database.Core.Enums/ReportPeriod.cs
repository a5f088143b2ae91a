/*
 * Holds a single report period, Week, which is also the default value.
 */
namespace Quarevio.Customer.Database.Core.Enums;

public enum ReportPeriod
{
    Week
}
