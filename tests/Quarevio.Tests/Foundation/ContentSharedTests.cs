/*
 * Exercises the cross-endpoint request cache and the JSON form of smart classification settings.
 * The cache maps each registered request hash to a file path. Move and delete events rewrite or
 * drop those paths, and TryPopRequest hands a path out once and then forgets it. The JSON tests
 * deserialize tags and a base64 model, then check how the model is decoded and how a tag is
 * written back.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quarevio.ContentShared.Definitions;
using Quarevio.ContentShared.JsonSchemas;

namespace Quarevio.Tests.Foundation;

public class ContentSharedTests
{
    [Fact]
    public void RequestCache_FollowsMovedFileAndPopsOnce()
    {
        var cache = new CrossEndpointSxRequestCache();
        cache.RegisterRequest(@"C:\docs\a.txt", "h1");
        cache.RegisterRequest(@"C:\docs\b.txt", "h2");

        // Moving a.txt onto b.txt points h1 at b.txt and drops h2, the request that was registered
        // for the overwritten destination.
        cache.HandleMoved(@"C:\docs\a.txt", @"C:\docs\b.txt", false);

        Assert.True(cache.TryPopRequest("h1", out var path));
        Assert.Equal(@"C:\docs\b.txt", path);
        // A successful pop removes the entry, so a second pop of the same hash fails.
        Assert.False(cache.TryPopRequest("h1", out _));
        Assert.False(cache.TryPopRequest("h2", out _));
    }

    [Fact]
    public void RequestCache_MovedFolderRewritesContainedFiles()
    {
        var cache = new CrossEndpointSxRequestCache();
        cache.RegisterRequest(@"C:\docs\a.txt", "h1");
        cache.RegisterRequest(@"C:\docs\sub\b.txt", "h2");
        cache.RegisterRequest(@"C:\docs2\c.txt", "h3");
        cache.RegisterRequest("/data/proj/data/proj/d.txt", "h4");

        // A folder move replaces only a leading path that ends at a separator. C:\docs2 is left
        // alone, and in the POSIX path only the first "/data/proj" is rewritten, giving
        // "/srv/proj/data/proj/d.txt".
        cache.HandleMoved(@"C:\docs", @"D:\moved", true);
        cache.HandleMoved("/data/proj", "/srv/proj", true);

        Assert.True(cache.TryPopRequest("h1", out var a));
        Assert.True(cache.TryPopRequest("h2", out var b));
        Assert.True(cache.TryPopRequest("h3", out var c));
        Assert.True(cache.TryPopRequest("h4", out var d));
        Assert.Equal((@"D:\moved\a.txt", @"D:\moved\sub\b.txt", @"C:\docs2\c.txt", "/srv/proj/data/proj/d.txt"), (a, b, c, d));
    }

    /// <summary>
    /// Each row gives whether the deleted path is a folder, and whether a.txt and b.txt survive.
    /// Deleting a file drops only an exact match. Deleting a folder drops everything beneath it. An
    /// unknown name drops nothing, and "C:\doc" does not match "C:\docs" because the prefix must
    /// end at a separator.
    /// </summary>
    [Theory]
    [InlineData(@"C:\docs\a.txt", false, false, true)]
    [InlineData(@"C:\docs", true, false, false)]
    [InlineData(@"C:\docs\zzz.txt", false, true, true)]
    [InlineData(@"C:\other", true, true, true)]
    [InlineData(@"C:\doc", true, true, true)]
    public void RequestCache_DeletedPathDropsItsRequests(string deleted, bool isFolder, bool aKept, bool bKept)
    {
        var cache = new CrossEndpointSxRequestCache();
        cache.RegisterRequest(@"C:\docs\a.txt", "h1");
        cache.RegisterRequest(@"C:\docs\sub\b.txt", "h2");

        cache.HandleDeleted(deleted, isFolder);

        Assert.Equal(aKept, cache.TryPopRequest("h1", out _));
        Assert.Equal(bKept, cache.TryPopRequest("h2", out _));
    }

    [Fact]
    public void RequestCache_MovingUnknownFileChangesNothing()
    {
        var cache = new CrossEndpointSxRequestCache();
        cache.RegisterRequest(@"C:\a.txt", "h1");

        // A move whose source matches no registered path leaves every request as it was.
        cache.HandleMoved(@"C:\x.txt", @"C:\y.txt", false);

        Assert.True(cache.TryPopRequest("h1", out var path));
        Assert.Equal(@"C:\a.txt", path);
    }

    [Fact]
    public void SmartClassification_ReadsIdAliasAndDecodesModel()
    {
        var id = Guid.NewGuid();
        // The model travels as base64 text of a small JSON object, and GetDecodedModel must return
        // that JSON unchanged.
        var model = Convert.ToBase64String("{\"k\":1}"u8.ToArray());
        var json = $$$"""
            {"smartTags":[{"id":"{{{id}}}","name":"n"}],
             "model":{"serializedModel":"{{{model}}}","clusterMapping":[{"clusterIndex":4,"smartTagId":"{{{id}}}","detectionThreshold":0.5}]}}
            """;

        var settings = JsonConvert.DeserializeObject<SmartClassificationSettings>(json);

        Assert.Equal(id, Assert.Single(settings.Tags).Id);
        Assert.Equal("{\"k\":1}", settings.Model.GetDecodedModel());
        Assert.Equal(4, Assert.Single(settings.Model.ClusterMapping).ClusterId);
        var written = JObject.Parse(JsonConvert.SerializeObject(settings.Tags[0]));
        // A tag is read from an "id" key but written back under "smartTagId", with no "id" key in
        // the output.
        Assert.Null(written["id"]);
        Assert.Equal(id, written["smartTagId"].ToObject<Guid>());
        // An empty model decodes to "{}". Text that is not valid base64 raises FormatException
        // rather than returning a value.
        Assert.Equal("{}", new NlpClassificationModelSettings().GetDecodedModel());
        Assert.Throws<FormatException>(() => new NlpClassificationModelSettings { Base64EncodedModel = "not base64!" }.GetDecodedModel());
    }
}
