/*
 * Data lifecycle stage, numbered 0 to 3 by order, each carrying a Display label such as "Data
 * in-Transit".
 */
using System.ComponentModel.DataAnnotations;

namespace Quarevio.Server.Definitions;

public enum DataLifecycleState
{
    [Display(Name = "Unknown")]
    Unknown,
    [Display(Name = "Data at-Rest")]
    DataAtRest,
    [Display(Name = "Data in-Transit")]
    DataInTransit,
    [Display(Name = "Data in-Use")]
    DataInUse
}
