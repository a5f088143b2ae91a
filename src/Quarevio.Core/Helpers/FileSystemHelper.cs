/*
 * Copies a directory tree and builds random temp file paths.
 */
using System;
using System.IO;

namespace Quarevio.Core.Helpers;

public static class FileSystemHelper
{
    public static void CopyFilesRecursively(string sourcePath, string targetPath)
    {
        Directory.CreateDirectory(targetPath);

        // copy directories
        foreach (var dirPath in Directory.GetDirectories(
                     sourcePath, "*",
                     SearchOption.AllDirectories))
        {
            // Directories are created first, including empty ones, so every file copied below has
            // an existing parent.
            Directory.CreateDirectory(dirPath.Replace(sourcePath, targetPath));
        }

        // copy files
        foreach (var newPath in Directory.GetFiles(
                     sourcePath, "*.*",
                     SearchOption.AllDirectories))
        {
            // Overwrite is true, so files already in the target are replaced.
            File.Copy(newPath, newPath.Replace(sourcePath, targetPath), true);
        }
    }

    public static string GetTempFilePath(string fileExtension = ".tmp")
    {
        // GetRandomFileName gives a random name whose extension is swapped for the given one.
        // Nothing is created on disk.
        return Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), fileExtension));
    }
}
