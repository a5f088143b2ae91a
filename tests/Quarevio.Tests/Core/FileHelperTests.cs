/*
 * Covers file-name cleanup and de-duplication, temporary files, recursive folder copying, and the
 * editor that keeps a key=value block after a file's existing bytes. The editor test writes,
 * saves, reloads and saves again against one TempFile. It checks the raw file text at each step,
 * so both the appended layout and the in-place rewrite are pinned.
 */
using System.Text;
using Quarevio.Core.Helpers;

namespace Quarevio.Tests.Core;

public class FileHelperTests
{
    [Fact]
    public void File_names_are_cleaned_made_unique_and_stripped_of_random_parts()
    {
        // The dictionary carries counts between calls, so a name's second use gets " (2)" before
        // any extension, or at the end when there is none.
        var used = new Dictionary<string, int>();
        Assert.Equal("a.txt", FileNameHelper.GetUniqueFileName("a.txt", used));
        Assert.Equal("a (2).txt", FileNameHelper.GetUniqueFileName("a.txt", used));
        Assert.Equal("b", FileNameHelper.GetUniqueFileName("b", used));
        Assert.Equal("b (2)", FileNameHelper.GetUniqueFileName("b", used));

        // The slash and the NUL are dropped. A name that cleans to nothing takes the fallback, or
        // "fileName" when the fallback is null, and long names are cut to MaxPath.
        Assert.Equal("ab.txt", FileNameHelper.GetFileNameFromName("a/b\0.txt", "fallback"));
        Assert.Equal("fallback", FileNameHelper.GetFileNameFromName("/", "fallback"));
        Assert.Equal("fileName", FileNameHelper.GetFileNameFromName("", null));
        Assert.Equal(FileNameHelper.MaxPath, FileNameHelper.GetFileNameFromName(new string('x', 300), null).Length);
        // Only a trailing hyphenated segment before the extension is removed.
        Assert.Equal("report-x.pdf", FileNameHelper.RemoveRandomPartFromFileName("report-x-abc.pdf"));
        Assert.Equal("report.pdf", FileNameHelper.RemoveRandomPartFromFileName("report.pdf"));
    }

    [Fact]
    public void Temp_file_exists_until_disposed_and_folders_copy_recursively()
    {
        string path;
        using (var temp = new TempFile())
        {
            path = temp.FilePath;
            Assert.True(File.Exists(path));
            Assert.Equal(".tmp", Path.GetExtension(path));
        }
        Assert.False(File.Exists(path));
        Assert.EndsWith(".zip", FileSystemHelper.GetTempFilePath(".zip"));

        var source = Directory.CreateTempSubdirectory().FullName;
        var target = Path.Combine(Directory.CreateTempSubdirectory().FullName, "copy");
        Directory.CreateDirectory(Path.Combine(source, "sub", "deep"));
        Directory.CreateDirectory(Path.Combine(source, "empty"));
        File.WriteAllText(Path.Combine(source, "sub", "deep", "f.txt"), "new");
        // The target already holds the same file with other text, so the copy must overwrite it,
        // and the empty folder must still be created.
        Directory.CreateDirectory(Path.Combine(target, "sub", "deep"));
        File.WriteAllText(Path.Combine(target, "sub", "deep", "f.txt"), "old");

        FileSystemHelper.CopyFilesRecursively(source, target);

        Assert.Equal("new", File.ReadAllText(Path.Combine(target, "sub", "deep", "f.txt")));
        Assert.True(Directory.Exists(Path.Combine(target, "empty")));
    }

    [Fact]
    public void Properties_block_is_appended_then_rewritten_in_place()
    {
        using var temp = new TempFile();
        File.WriteAllBytes(temp.FilePath, Encoding.ASCII.GetBytes("MZ-binary-content\n"));

        var editor = new FileQuarevioPropertiesEditor(temp.FilePath);
        editor.AddProperty("tenant", "12345");
        editor.AddProperty("server", "https://127.0.0.1:5001");
        editor.AddProperty("city", "Zürich");
        // The first Save appends a header line and key=value lines joined by newlines, with no
        // newline at the end; the second Save replaces that block rather than adding another.
        editor.Save();
        editor.AddProperty("sig", "c2lnbmVk==");
        editor.Save();
        Assert.Equal("MZ-binary-content\n[QuarevioProperties]\ntenant=12345\nserver=https://127.0.0.1:5001\ncity=Zürich\nsig=c2lnbmVk==", File.ReadAllText(temp.FilePath));

        var reloaded = new FileQuarevioPropertiesEditor(temp.FilePath);
        Assert.Equal("[QuarevioProperties]\ntenant=12345\nserver=https://127.0.0.1:5001\ncity=Zürich\nsig=c2lnbmVk==", reloaded.ToString());
        // Setting an existing key changes its value in place and keeps the key order.
        reloaded.AddProperty("tenant", "7");
        reloaded.Save();

        Assert.Equal("MZ-binary-content\n[QuarevioProperties]\ntenant=7\nserver=https://127.0.0.1:5001\ncity=Zürich\nsig=c2lnbmVk==", File.ReadAllText(temp.FilePath));

        // A line without "=" in the block is dropped when the file is read.
        File.WriteAllText(temp.FilePath, "MZ\n[QuarevioProperties]\nno-assignment\na=1");
        Assert.Equal("[QuarevioProperties]\na=1", new FileQuarevioPropertiesEditor(temp.FilePath).ToString());
    }
}
