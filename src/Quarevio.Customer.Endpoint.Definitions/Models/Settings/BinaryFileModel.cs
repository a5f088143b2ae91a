/*
 * Describes binary payloads as typed entries with size, hash and raw bytes, and lets a list of
 * them be joined into one byte array in list order.
 */
using System.Collections.Generic;
using System.Linq;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class BinaryFileModel
{
    public DefinitionBinaryFileType Type { get; set; }

    public long Size { get; set; }

    public string Hash { get; set; }

    public byte[] Data { get; set; }

    public BinaryFileModel(DefinitionBinaryFileType type, long size, string hash, byte[] data)
    {
        Type = type;
        Size = size;
        Hash = hash;
        Data = data;
    }
}

public class BinaryFilesModel
{
    public List<BinaryFileModel> Files { get; set; }

    public BinaryFilesModel(List<BinaryFileModel> files)
    {
        Files = files;
    }

    /// <summary>
    /// Get all data from all files sequentially
    /// </summary>
    public byte[] GetAllData()
    {
        // An empty list yields null; a non-empty list whose entries all lack data yields an empty
        // array instead.
        if (Files.Count == 0)
        {
            return null;
        }
        // Entries with null Data are skipped, so payloads of 3 bytes, null and 2 bytes give a
        // 5-byte result.
        return Files
            .Where(c => c.Data != null)
            .SelectMany(f => f.Data)
            .ToArray();
    }
}
