/*
 * Checks a group of model helpers. They are the filter that decides which user accounts are
 * ignored, the local-domain rule on UserTreeModel, batching under two limits at once, the query
 * types that carry updater requests through a URI, and the conversion of a classification log into
 * its detail model. Query wraps a raw query string in an absolute URI, so the TryParse methods can
 * be fed both hand-written and generated text. Each test drives one helper with literal data and
 * checks exact results, including the null and empty cases.
 */
using Quarevio.ContentShared.JsonSchemas;
using Quarevio.Core;
using Quarevio.Core.Net;
using Quarevio.Customer.Endpoint.Core.Filtering;
using Quarevio.Customer.Endpoint.Core.Helpers;
using Quarevio.Customer.Endpoint.Core.Models;
using Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;
using Quarevio.Customer.Endpoint.Core.Models.Environment;
using Quarevio.Customer.Endpoint.Core.Models.Updater;
using Quarevio.Definitions.Content;
using Quarevio.Server.Definitions;

namespace Quarevio.Tests.Models;

public class ModelHelperTests
{
    /// <summary>
    /// Host and path are fixed; the parsers under test read only the query part.
    /// </summary>
    private static Uri Query(string query) => new("https://127.0.0.1/api?" + query);

    /// <summary>
    /// A SID prefix alone or a login alone can mark a user as ignored. The lower-case login paired
    /// with an S-1-5-21 SID is not ignored, and neither is a pair of nulls.
    /// </summary>
    [Theory]
    [InlineData("S-1-5-83-1-2", "alice", true)]
    [InlineData("S-1-5-111-3", null, true)]
    [InlineData(null, "WsiAccount7", true)]
    [InlineData("S-1-5-21-1", "wsiaccount7", false)]
    [InlineData(null, null, false)]
    public void Ignored_users_are_vm_and_service_accounts(string sid, string login, bool ignored)
    {
        Assert.Equal(ignored, IgnoredUserFilter.IsIgnoredUser(sid, login));
        // The model overload takes the SID from Name and the login from Login, and must agree with
        // the string overload in every case.
        Assert.Equal(ignored, IgnoredUserFilter.IsIgnoredUser(new UserTreeModel { Name = sid, Login = login }));
    }

    [Fact]
    public void User_domain_only_for_local_users()
    {
        // A null model counts as not ignored instead of throwing.
        Assert.False(IgnoredUserFilter.IsIgnoredUser((UserTreeModel)null));
        // UserDomain returns Domain only for a plain local account. IsInDomain, an S-1-12 name or
        // a CloudSid each make it null.
        Assert.Equal("PC1", new UserTreeModel { Name = "bob", Domain = "PC1" }.UserDomain);
        Assert.Null(new UserTreeModel { Name = "bob", Domain = "CORP", IsInDomain = true }.UserDomain);
        Assert.Null(new UserTreeModel { Name = "S-1-12-1-9", Domain = "AzureAD" }.UserDomain);
        Assert.Null(new UserTreeModel { Name = "bob", Domain = "PC1", CloudSid = "x" }.UserDomain);
    }

    [Fact]
    public void Batches_close_before_either_limit_is_passed()
    {
        // Items are (count, size) pairs, with limits of 5 for count and 100 for size.
        var items = new (int count, int size)[] { (2, 10), (3, 10), (1, 50), (1, 200), (1, 1) };

        var batches = items.BatchByLimits(i => i.count, i => i.size, maxBatchCount: 5, maxBatchSize: 100);

        // Trace: (2,10) and (3,10) reach count 5 exactly, which is allowed. Adding (1,50) would
        // make 6, so a new batch opens. (1,50) plus (1,200) would make size 250, so another batch
        // opens. 200 plus 1 is over 100, so (1,1) stands alone. The item counts are 2, 1, 1, 1.
        Assert.Equal(new[] { 2, 1, 1, 1 }, batches.Select(b => b.Count));
        // An item that is over maxBatchSize on its own is neither dropped nor split; it forms a
        // batch by itself.
        Assert.Equal((1, 200), batches[2][0]);
        // Empty input yields no batches rather than one empty batch.
        Assert.Empty(Array.Empty<int>().BatchByLimits(_ => 1, _ => 1, 1, 1));
    }

    [Fact]
    public void Updater_queries_round_trip_through_the_uri()
    {
        // ToString output must parse back to the same type and version, and an unknown type name
        // makes TryParse return false.
        Assert.True(DependencyLinkQuery.TryParse(Query(new DependencyLinkQuery(DependencyType.HookRules, "1.2").ToString()), out var link));
        Assert.Equal((DependencyType.HookRules, "1.2"), (link!.Type, link.Version));
        Assert.False(DependencyLinkQuery.TryParse(Query("type=Nope"), out _));

        // This query goes through GetQueryParameters and AddQueryParameters, so the type list and
        // NetVersion must survive being split into separate URI parameters.
        var links = new DependencyLinksQuery(new List<DependencyType> { DependencyType.VcRedistX64, DependencyType.SupportTool }, NetFrameworkType.Net8_0);
        Assert.True(DependencyLinksQuery.TryParse(new Uri("https://127.0.0.1/api").AddQueryParameters(links.GetQueryParameters()), out var parsed));
        Assert.Equal(links.Types, parsed!.Types);
        Assert.Equal(NetFrameworkType.Net8_0, parsed.NetVersion);
        // Without netVersion the query still parses and falls back to Net5_0. With netVersion but
        // no types, it yields an empty list.
        Assert.True(DependencyLinksQuery.TryParse(Query("types=WebDetector"), out var old));
        Assert.Equal(NetFrameworkType.Net5_0, old!.NetVersion);
        Assert.True(DependencyLinksQuery.TryParse(Query("netVersion=Net8_0"), out var noTypes));
        Assert.Empty(noTypes!.Types);

        // The text 'Win32' is accepted and mapped to OperatingSystemPlatform.Windows.
        Assert.True(InstallerLinkQuery.TryParse(Query("type=Agent&platform=Win32&version=1.0.0"), out var installer));
        Assert.Equal((EndpointType.Agent, OperatingSystemPlatform.Windows, "1.0.0"), (installer!.Type, installer.Platform, installer.Version));
        Assert.True(InstallerLinkQuery.TryParse(Query(new InstallerLinkQuery(EndpointType.Client, OperatingSystemPlatform.OsMacOs, "2.0").ToString()), out var mac));
        Assert.Equal(OperatingSystemPlatform.OsMacOs, mac!.Platform);
        // An unknown platform or a missing version each make TryParse fail.
        Assert.False(InstallerLinkQuery.TryParse(Query("type=Client&platform=Amiga&version=1"), out _));
        Assert.False(InstallerLinkQuery.TryParse(Query("type=Client&platform=OsLinux"), out _));

        Assert.True(InstallerTaskQuery.TryParse(Query(new InstallerTaskQuery(true).ToString()), out var task) && task!.AutoInstall);
        // 'yes' is not a bool text, so TryParse fails.
        Assert.False(InstallerTaskQuery.TryParse(Query("autoInstall=yes"), out _));
    }

    [Fact]
    public void Classification_detail_keeps_scan_status_gathers_tags_and_drops_unknown_elements()
    {
        Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid();
        // The model should drop the NotInitialized element and keep the Regex element, which has
        // no matches.
        var rule = new ClassificationRule
        {
            RuleId = 7,
            ContentHitCount = 3,
            Elements = new()
            {
                new ClassificationElement { Kind = ElementKind.Keyword, Matches = new() { new ClassificationMatch { First = "card", Count = 2 } } },
                new ClassificationElement { Kind = ElementKind.NotInitialized },
                new ClassificationElement { Kind = ElementKind.Regex },
            },
        };
        // The top-level file has user tags a and b and smart tag c; the inner file repeats b.
        var log = new ClassificationDetailLog
        {
            TopFileName = "a.zip",
            ScanStatus = PartialScanInfo.TotalLimit,
            FileResults = new()
            {
                new ClassificationFileResult { IsTopLevel = true, UserTags = new() { a, b }, SmartTags = new() { c }, Categories = new() { new ClassificationCategory { Sid = a, Rules = new() { rule } } } },
                new ClassificationFileResult { FileName = "inner.txt", UserTags = new() { b }, Categories = new() },
            },
        };

        var model = ClassificationDetailModel.FromModel(log);

        Assert.Equal(PartialScanInfo.TotalLimit, model.ScanStatus);
        // AllTags is a, b, c: b appears once, and the order follows first appearance across user
        // tags, smart tags and files.
        Assert.Equal(new[] { a, b, c }, model.AllTags);
        var elements = model.FileResults[0].Categories[0].Rules[0].Elements;
        Assert.Equal(new[] { ElementKind.Keyword, ElementKind.Regex }, elements.Select(e => e.Kind));
        Assert.Equal("card", elements[0].Matches.Single().First);
        // An element without matches gets an empty list, not null.
        Assert.Empty(elements[1].Matches);

        log.FileResults = new() { new ClassificationFileResult { Categories = new() } };
        // With no tags anywhere, AllTags is null rather than empty.
        Assert.Null(ClassificationDetailModel.FromModel(log).AllTags);
    }
}
