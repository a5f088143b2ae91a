/*
 * Exercises the compression and HTTP helpers. IZipService, resolved through AddCoreServices or
 * built directly, zips folders by file pattern and bundles named streams. String extensions
 * round-trip text through gzip and Base64, and a stream extension reads a body by its content
 * encoding. The HttpClient and HttpRequestMessage extensions send JSON, decode gzip replies and
 * clone requests. EchoGzipHandler replaces the network: it echoes the body gzip-compressed with
 * ping turned into pong, or answers 500 when the body contains fail.
 */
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
        // This file does not match the *.log pattern, so it must not appear after unzipping.
        File.WriteAllText(Path.Combine(source, "c.txt"), "skipped");

        var archive = new MemoryStream();
        await zip.ZipFolderAsync(archive, source, "*.log", CancellationToken.None);
        // A new stream over the archive bytes starts at position 0, whereas the stream just
        // written to is left at its end.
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

        // Entries keep the input order; repeated names get a counter before the extension starting
        // at 2, while the first keeps its plain name.
        Assert.Equal(new[] { "a.txt", "a (2).txt", "a (3).txt" }, archive.Entries.Select(e => e.FullName));
        using var reader = new StreamReader(archive.GetEntry("a (3).txt")!.Open());
        Assert.Equal("3", reader.ReadToEnd());
        // A disposed MemoryStream reports CanRead as false, which shows that ZipFilesAsync
        // disposes its input streams.
        Assert.False(first.CanRead);
    }

    [Theory]
    [InlineData("")]
    [InlineData("{\"key\":\"value ž\"}")]
    public void Gzip_base64_round_trips(string text)
    {
        // The non-ASCII character in the second case checks that the text encoding survives the
        // round trip.
        var packed = text.ToBase64GZipCompressedString();
        Assert.Equal(text, packed.ToDecompressedGZipStringFromBase64String());
        // For non-empty text, also checks that the Base64 decodes to an ordinary gzip stream that
        // GZipStream can read, not only the matching extension.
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
        // Compressing writers must be disposed to flush their final block before body is read;
        // leaveOpen keeps body usable, and the plain case must not dispose body.
        if (writer != body)
        {
            writer.Dispose();
        }
        // Rewinds so the extension reads from the start of the written bytes.
        body.Position = 0;

        var text = await body.ReadAsStringAsync(encoding, CancellationToken.None);

        // Only the exact lower-case names decode; anything else is read as plain text.
        Assert.Equal("payload", text);
    }

    private sealed class EchoGzipHandler : HttpMessageHandler
    {
        public HttpRequestMessage Last { get; private set; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Last = request;
            // The body is read as text so ping can be swapped; any body containing fail gets a 500
            // with no content.
            var body = await request.Content!.ReadAsStringAsync(cancellationToken);
            if (body.Contains("fail"))
            {
                return new HttpResponseMessage(System.Net.HttpStatusCode.InternalServerError);
            }
            var packed = new MemoryStream();
            using (var gzip = new GZipStream(packed, CompressionMode.Compress, true))
            {
                gzip.Write(Encoding.UTF8.GetBytes(body.Replace("ping", "pong")));
            }
            var content = new ByteArrayContent(packed.ToArray());
            // The Content-Encoding header is what tells the receiving extension to decompress the
            // reply.
            content.Headers.ContentEncoding.Add("gzip");
            return new HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = content };
        }
    }

    [Fact]
    public async Task Json_send_decodes_a_gzip_reply_and_throws_on_failure_status()
    {
        var handler = new EchoGzipHandler();
        var client = new HttpClient(handler);
        var uri = new Uri("http://127.0.0.1/api");

        // The dictionary is sent as JSON and the decoded reply is deserialized, so ping coming
        // back as pong proves the gzip reply was decompressed.
        var reply = await client.SendAsync<Dictionary<string, string>, Dictionary<string, string>>(HttpMethod.Post, uri, new() { ["m"] = "ping" }, CancellationToken.None);

        Assert.Equal("pong", reply["m"]);
        Assert.Equal("application/json", handler.Last.Headers.Accept.Single().MediaType);
        // The overload without a response type still throws HttpRequestException on the 500.
        await Assert.ThrowsAsync<HttpRequestException>(() => client.SendAsync(HttpMethod.Post, uri, new { m = "fail" }, CancellationToken.None));
    }

    [Fact]
    public async Task Cloned_request_carries_body_headers_and_options()
    {
        var original = HttpRequestMessageExtensions.GetHttpRequestMessage(HttpMethod.Put, new Uri("http://127.0.0.1/x"),
            new StringContent("body", Encoding.UTF8, "text/plain"), "token");
        // Sets an options entry so the test checks that the clone copies options, not only content
        // and headers.
        original.Options.Set(new HttpRequestOptionsKey<object>("attempt"), 2);

        var clone = await original.CloneAsync();

        Assert.Equal("body", await clone.Content!.ReadAsStringAsync());
        Assert.Equal("text/plain", clone.Content.Headers.ContentType!.MediaType);
        // The token argument becomes a Bearer Authorization header on the clone.
        Assert.Equal("Bearer token", clone.Headers.GetValues("Authorization").Single());
        Assert.True(clone.Options.TryGetValue(new HttpRequestOptionsKey<object>("attempt"), out var attempt) && (int)attempt == 2);
        // Without a token no Authorization header is set.
        Assert.Null(HttpRequestMessageExtensions.GetHttpRequestMessage(HttpMethod.Get, new Uri("http://127.0.0.1/x")).Headers.Authorization);
    }
}
