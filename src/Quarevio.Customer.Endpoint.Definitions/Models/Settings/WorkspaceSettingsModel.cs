/*
 * Holds basic and detailed workspace settings in two lists, each starting empty so a fresh model
 * enumerates without null checks.
 */
using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class WorkspaceSettingsModel
{
    public List<WorkspaceBasicSettingModel> WorkspaceBasics { get; set; } = new List<WorkspaceBasicSettingModel>();
    public List<WorkspaceDetailSettingModel> WorkspaceDetails { get; set; } = new List<WorkspaceDetailSettingModel>();
}
