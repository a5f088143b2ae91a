/*
 * Maps a cluster index to a smart tag GUID, and its only constructor requires both values.
 */
using System;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings.Models;

public class ClusterMappingModel
{
    public int ClusterIndex { get; set; }
    public Guid SmartTagId { get; set; }

    public ClusterMappingModel(int clusterIndex, Guid smartTagId)
    {
        ClusterIndex = clusterIndex;
        SmartTagId = smartTagId;
    }
}
