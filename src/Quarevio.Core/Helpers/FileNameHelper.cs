/*
 * Produces file names that are valid, limited in length and unique within one batch, and removes a
 * dash-separated part from a name.
 */
using Quarevio.Core.Parsing;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Quarevio.Core.Helpers;

public static class FileNameHelper
{
    public const int MaxPath = 250;

    public static string GetFileNameFromName(string name, string fallBackName)
    {
        var invalidChars = Path.GetInvalidFileNameChars();
        // Invalid characters are removed, not replaced; the result is then cut to MaxPath (250)
        // characters, and if nothing is left the fallback name, or "fileName", is used.
        var fileName = string.Concat(name.Split(invalidChars));
        if (string.IsNullOrEmpty(fileName))
        {
            fileName = !string.IsNullOrEmpty(fallBackName) ? fallBackName : "fileName";
        }
        fileName = fileName[..System.Math.Min(fileName.Length, MaxPath)];
        return fileName;
    }

    /// <summary>
    /// The caller owns existingFileNames as a running count per name: the first "a.txt" stays
    /// "a.txt", and the second becomes "a (2).txt".
    /// </summary>
    public static string GetUniqueFileName(string fileName, Dictionary<string, int> existingFileNames)
    {
        existingFileNames.TryGetValue(fileName, out var index);
        index++;
        existingFileNames[fileName] = index;

        if (index > 1)
        {
            var fileNameWithoutExtension = PathParser.GetFileNameWithoutExtension(fileName);
            var extension = PathParser.GetExtension(fileName);
            fileName = $"{fileNameWithoutExtension} ({index}){extension}";
        }
        return fileName;
    }

    public static string RemoveRandomPartFromFileName(string fileName)
    {
        // Greedy matching removes from the last dash up to the last dot: "report-v2-x9.pdf"
        // becomes "report-v2.pdf"; a name with no dash before a dot is unchanged.
        return Regex.Replace(fileName, @"(.*)-.*(\..*)", "$1$2");
    }
}
