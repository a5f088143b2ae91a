/*
 * Builds and reads ZIP archives. ZipFolderAsync writes the matching files of one folder into a
 * caller's stream, and UnzipFolder extracts an archive read from a stream into a folder.
 * ZipFilesAsync packs caller-supplied streams into a new in-memory archive that the caller then
 * owns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Quarevio.Core.Helpers;

namespace Quarevio.Core.Compression;

public class ZipFileData(string fileName, Stream data)
{
    public string FileName { get; set; } = fileName;
    public Stream Data { get; set; } = data;
}

public interface IZipService
{
    Task ZipFolderAsync(Stream outputStream, string folderPath, string searchPattern, CancellationToken cancellationToken);
    void UnzipFolder(Stream outputStream, string folderPath);
    Task<Stream> ZipFilesAsync(IEnumerable<ZipFileData> files, CancellationToken cancellationToken);
}

public class ZipService : IZipService
{
    /// <summary>
    /// Disposing the archive at the end writes the ZIP central directory and also closes
    /// outputStream, because it is not opened with leaveOpen.
    /// </summary>
    public async Task ZipFolderAsync(Stream outputStream, string folderPath, string searchPattern, CancellationToken cancellationToken)
    {
        using ZipArchive archive = new ZipArchive(outputStream, ZipArchiveMode.Create);

        // Only the folder itself is searched; each entry gets just the file name and is stored
        // uncompressed.
        foreach (var filename in Directory.EnumerateFiles(folderPath, searchPattern))
        {
            string fileLocalPath = Path.GetFileName(filename);

            var zipEntry = archive.CreateEntry(fileLocalPath, CompressionLevel.NoCompression);

            using var fileStream = File.OpenRead(filename);
            using Stream zipEntryStream = zipEntry.Open();
            await fileStream.CopyToAsync(zipEntryStream, cancellationToken);
            await outputStream.FlushAsync(cancellationToken);
        }
    }

    public void UnzipFolder(Stream outputStream, string folderPath)
    {
        using ZipArchive archive = new ZipArchive(outputStream, ZipArchiveMode.Read);
        // Existing files in folderPath are overwritten, and the source stream is closed when the
        // archive is disposed.
        archive.ExtractToDirectory(folderPath, true);
    }

    public async Task<Stream> ZipFilesAsync(IEnumerable<ZipFileData> files, CancellationToken cancellationToken)
    {
        var memoryStream = new MemoryStream();

        // leaveOpen is true so the memory stream outlives the archive; the archive must be
        // disposed before rewinding, or the central directory is not yet written.
        using (ZipArchive archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
        {
            var fileNames = new Dictionary<string, int>();
            foreach (var file in files)
            {
                try
                {
                    // The same dictionary is passed for every file, so the helper can see the
                    // names used by earlier entries.
                    var uniqueFileName = FileNameHelper.GetUniqueFileName(file.FileName, fileNames);
                    var zipFileEntry = archive.CreateEntry(uniqueFileName);
                    using var entryStream = zipFileEntry.Open();
                    // Each data stream must be seekable; it is read from its start and disposed
                    // afterwards, even when copying fails.
                    file.Data.Seek(0, SeekOrigin.Begin);
                    await file.Data.CopyToAsync(entryStream, cancellationToken);
                }
                finally
                {
                    file.Data.Dispose();
                }
            }
        }

        memoryStream.Position = 0;
        return memoryStream;
    }
}
