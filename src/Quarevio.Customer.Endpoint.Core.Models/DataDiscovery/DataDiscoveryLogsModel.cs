using System.Collections.Generic;
using Quarevio.Customer.Endpoint.Core.Models.Log;

namespace Quarevio.Customer.Endpoint.Core.Models.DataDiscovery;

/// <summary>
/// Log batch for data discovery; LogCount counts both additions and removals, so a batch with 3
/// logs to add and 2 files to remove reports 5.
/// </summary>
public class DataDiscoveryLogsModel : ILogModel
{
    /// <summary>
    /// Sum of ToAdd and ToRemove items.
    /// </summary>
    public int LogCount => ToAdd.Count + ToRemove.Count;

    /// <summary>
    /// Data Discovery Logs to be added to the database.
    /// </summary>
    public List<DataDiscoveryLogModel> ToAdd { get; set; }

    /// <summary>
    /// list of files to be removed from database.
    /// </summary>
    public List<DataDiscoveryFileModel> ToRemove { get; set; }

    public DataDiscoveryLogsModel(List<DataDiscoveryLogModel> toAdd, List<DataDiscoveryFileModel> toRemove)
    {
        // Both lists are stored as passed; a null list makes LogCount throw when read.
        ToAdd = toAdd;
        ToRemove = toRemove;
    }
}
