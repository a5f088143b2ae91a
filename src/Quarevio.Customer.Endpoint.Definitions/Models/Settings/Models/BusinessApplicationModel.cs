/*
 * Names a business application by required GUID and name; Family is optional and stays null when
 * unset.
 */
using System;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class BusinessApplicationModel
{
    public required Guid Guid { get; set; }
    public required string Name { get; set; }
    public BusinessApplicationFamily? Family { get; set; }
}
