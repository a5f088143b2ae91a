using System.IO.Compression;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Quarevio.Core;
using Quarevio.Core.Compression;
using Quarevio.Core.Extensions;
using Quarevio.Core.Http;

namespace Quarevio.Tests.Core;

public class CompressionTests
{
    [Fact]
    public async Task Zips_a_folder_and_unzips_it_through_the_registered_service()
    {
        var services = new ServiceCollection();
        services.AddCoreServices();
        using var scope = services.BuildServiceProvider().CreateScope();
        var zip = scope.ServiceProvider.GetRequiredService<IZipService>();
        var source = Directory.CreateTempSubdirectory().FullName;
        var target = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(source, "a.log"), "alpha");
        File.WriteAllText(Path.Combine(source, "b.log"), "beta");
        File.WriteAllText(Path.Combine(source, "c.txt"), "skipped");

        var archive = new MemoryStream();
        await zip.ZipFolderAsync(archive, source, "*.log", CancellationToken.None);
        zip.UnzipFolder(new MemoryStream(archive.ToArray()), target);

        Assert.Equal(new[] { "a.log", "b.log" }, Directory.GetFiles(target).Select(Path.GetFileName).Order());
        Assert.Equal("beta", File.ReadAllText(Path.Combine(target, "b.log")));
    }

    [Fact]
    public async Task ZipFiles_gives_repeated_names_a_counter_and_disposes_the_inputs()
    {
        var first = new MemoryStream(Encoding.UTF8.GetBytes("1"));
        var files = new[]
        {
            new ZipFileData("a.txt", first),
            new ZipFileData("a.txt", new MemoryStream(Encoding.UTF8.GetBytes("2"))),
            new ZipFileData("a.txt", new MemoryStream(Encoding.UTF8.GetBytes("3"))),
        };

        using var result = await new ZipService().ZipFilesAsync(files, CancellationToken.None);
        using var archive = new ZipArchive(result);

        Assert.Equal(new[] { "a.txt", "a (2).txt", "a (3).txt" }, archive.Entries.Select(e => e.FullName));
        using var reader = new StreamReader(archive.GetEntry("a (3).txt")!.Open());
        Assert.Equal("3", reader.ReadToEnd());
        Assert.False(first.CanRead);
    }

    [Theory]
    [InlineData("")]
    [InlineData("{\"key\":\"value ž\"}")]
    public void Gzip_base64_round_trips(string text)
    {
        var packed = text.ToBase64GZipCompressedString();
        Assert.Equal(text, packed.ToDecompressedGZipStringFromBase64String());
        if (text.Length > 0)
        {
            using var gzip = new GZipStream(packed.ToDecodedBase64Stream(), CompressionMode.Decompress);
            Assert.Equal(text, new StreamReader(gzip).ReadToEnd());
        }
    }

    [Theory]
    [InlineData("gzip")]
    [InlineData("deflate")]
    [InlineData(null)]
    [InlineData("GZIP")]
    public async Task Http_body_is_decoded_by_its_content_encoding(string encoding)
    {
        var body = new MemoryStream();
        Stream writer = encoding switch
        {
            "gzip" => new GZipStream(body, CompressionMode.Compress, true),
            "deflate" => new DeflateStream(body, CompressionMode.Compress, true),
            _ => body,
        };
        writer.Write(Encoding.UTF8.GetBytes("payload"));
        if (writer != body)
        {
            writer.Dispose();
        }
        body.Position = 0;

        var text = await body.ReadAsStringAsync(encoding, CancellationToken.None);

        // Only the exact lower-case names decode; anything else is read as plain text.
        Assert.Equal("payload", text);
    }
}
