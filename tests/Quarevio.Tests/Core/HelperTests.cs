/*
 * Exercises many small helpers: URI query handling, semaphore claims, log serialisation, port
 * probing, ambient transactions, regex analysis, version converters, expression builders, enum
 * parsing, JSON value reads and string utilities. Each test stands alone, with the nested Color
 * enum and Row class as shared fixtures. The port test holds real loopback listeners open until
 * its finally block, so the helper sees those ports as busy.
 */
using System.Collections.Specialized;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Transactions;
using System.Xml.Linq;
using Quarevio.Core;
using Quarevio.Core.Concurrency;
using Quarevio.Core.Enums;
using Quarevio.Core.Expressions;
using Quarevio.Core.Extensions;
using Quarevio.Core.Helpers;
using Quarevio.Core.Json;
using Quarevio.Core.JsonConverters;
using Quarevio.Core.Logging;
using Quarevio.Core.Models;
using Quarevio.Core.Net;
using Quarevio.Core.Strings;
using Quarevio.Core.Transactions;
using Semver;

namespace Quarevio.Tests.Core;

public class HelperTests
{
    /// <summary>
    /// Red carries an EnumMember value and Green does not, which lets the tests see both the
    /// attribute path and the fallback.
    /// </summary>
    public enum Color { [EnumMember(Value = "bright-red")] Red = 1, Green = 2 }

    public class Row { public long? OwnerId { get; set; } public string Name { get; set; } }

    [Fact]
    public void Uri_queries_are_set_added_appended_and_read()
    {
        // WithQuery replaces the whole query, keeps the fragment and works on a relative Uri.
        Assert.Equal("a/b?y=2#top", new Uri("a/b?x=1#top", UriKind.Relative).WithQuery("y=2").OriginalString);
        Assert.Equal("https://h.com/p?y=2", new Uri("https://h.com/p?x=1").WithQuery("y=2").AbsoluteUri);
        // Adding a key that already exists keeps the old value next to the new one, and values
        // come back decoded.
        var added = new Uri("https://h.com/p?x=1").AddQueryParameters(new NameValueCollection { { "x", "2" }, { "n", "a b" } });
        Assert.Equal(new[] { "1", "2" }, added.GetQueryValues("x"));
        Assert.Equal("a b", added.GetQueryValues("n").Single());
        Assert.Equal("api/v1?k=v%26w", new Uri("api/v1", UriKind.Relative).AddQueryParameter("k", "v&w").OriginalString);
        Assert.Equal("https://h.com/api/v1/items", new Uri("https://h.com/api/").Append("/v1/", "items").AbsoluteUri);

        var uri = new Uri("https://h.com/?c=Green&c=Blue&c=1&empty=");
        // Green matches by name and 1 by number, while the unknown Blue is skipped. An empty value
        // counts as absent, and a query holding only unknown names gives no first value.
        Assert.Equal(new[] { Color.Green, Color.Red }, uri.GetQueryEnumValues<Color>("c"));
        Assert.True(uri.TryGetFirstQueryEnumValue("c", out Color first) && first == Color.Green);
        Assert.False(uri.TryGetFirstQueryValue("empty", out _));
        Assert.False(new Uri("https://h.com/?c=Blue").TryGetFirstQueryEnumValue("c", out Color _));
    }

    [Fact]
    public async Task Lock_scope_releases_the_semaphore_and_honours_cancellation()
    {
        var semaphore = new SemaphoreSlim(1);
        // The claim is released on dispose; while it is held, an already cancelled token makes a
        // second claim throw instead of waiting.
        using (await semaphore.ClaimAsync())
        {
            Assert.Equal(0, semaphore.CurrentCount);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => semaphore.ClaimAsync(new CancellationToken(true)));
        }
        Assert.Equal(1, semaphore.CurrentCount);
    }

    [Fact]
    public void Log_serialisation_of_objects_loops_and_raw_xml()
    {
        var loop = new Dictionary<string, object>();
        loop["self"] = loop;
        loop["n"] = 1;
        // The dictionary holds itself, yet serialisation completes and still writes the other
        // entry in indented form.
        Assert.Contains("\"n\": 1", loop.SerializeToLog());
        Assert.Equal("null", ((object)null).SerializeToLog());
        Assert.EndsWith("<a>x&#x1;</a>", new XElement("a", "x\u0001").SerializeToLog());
    }

    [Fact]
    public void Free_port_is_found_past_a_busy_one()
    {
        // A busy start port is multiplied by ten while its tenfold is still a port, else raised by one.
        var listener = Enumerable.Range(5100, 1400).Select(TryListen).First(l => l != null);
        // A second port at 40000 or above is needed because its tenfold exceeds 65535, so the
        // search moves up by one instead.
        var high = Enumerable.Range(40000, 1000).Select(TryListen).First(l => l != null);
        var busy = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        var busyHigh = ((System.Net.IPEndPoint)high.LocalEndpoint).Port;
        try
        {
            Assert.True(NetHelper.IsPortInUse(busy));
            var free = NetHelper.GetAvailablePort(busy);
            // Any port from 5100 to 6499 times ten stays below 65536, so the answer must be at
            // least that tenfold.
            Assert.True(free >= busy * 10);
            Assert.False(NetHelper.IsPortInUse(free));
            Assert.InRange(NetHelper.GetAvailablePort(busyHigh), busyHigh + 1, busyHigh + 1000);
        }
        finally
        {
            listener.Stop();
            high.Stop();
        }
    }

    /// <summary>
    /// Returns null for a port that is already taken, so the First calls above move on to the next
    /// one.
    /// </summary>
    private static System.Net.Sockets.TcpListener TryListen(int port)
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, port);
        try
        {
            listener.Start();
            return listener;
        }
        catch (System.Net.Sockets.SocketException)
        {
            return null;
        }
    }

    [Fact]
    public async Task Transaction_scope_flows_across_awaits_and_suppression_hides_it()
    {
        using (var scope = TransactionHelper.CreateTransactionScope())
        {
            await Task.Yield();
            // The check runs after Task.Yield, so the transaction must survive the await, and
            // ReadCommitted differs from TransactionScope's own default of Serializable.
            Assert.Equal(IsolationLevel.ReadCommitted, Transaction.Current!.IsolationLevel);
            using (TransactionHelper.SuppressTransactionScope())
            {
                Assert.Null(Transaction.Current);
            }
            scope.Complete();
        }
        Assert.Null(Transaction.Current);
    }

    [Fact]
    public void Regex_analyser_gives_the_share_of_common_words_matched()
    {
        // The ratio is the share of the analyser's word list that is matched: everything for .*,
        // nothing for ^zzz$, and between a fifth and two fifths for TION$.
        Assert.Equal(1.0, RegexAnalyzer.GetCommonWordMatchRatio(".*", TimeSpan.FromSeconds(5), CancellationToken.None));
        Assert.Equal(0.0, RegexAnalyzer.GetCommonWordMatchRatio("^zzz$", TimeSpan.FromSeconds(5), CancellationToken.None));
        var tion = RegexAnalyzer.GetCommonWordMatchRatio("TION$", TimeSpan.FromSeconds(5), CancellationToken.None);
        Assert.InRange(tion, 0.2, 0.4);
        Assert.Equal(1.0, RegexAnalyzer.GetCommonWordMatchRatio("[a-z]", Regex.InfiniteMatchTimeout, CancellationToken.None));
        // A one-tick timeout surfaces as RegexMatchTimeoutException and a cancelled token as
        // OperationCanceledException, so neither is turned into a ratio.
        Assert.Throws<RegexMatchTimeoutException>(() => RegexAnalyzer.GetCommonWordMatchRatio("a", TimeSpan.FromTicks(1), CancellationToken.None));
        Assert.Throws<OperationCanceledException>(() => RegexAnalyzer.GetCommonWordMatchRatio("a", TimeSpan.FromSeconds(5), new CancellationToken(true)));
    }

    [Fact]
    public void Semantic_versions_read_and_write_as_json_strings()
    {
        var options = new JsonSerializerOptions { Converters = { new SemVersionJsonConverter() } };
        // The reader accepts a leading v and a missing patch number, and the writer emits the full
        // three-part form.
        var version = JsonSerializer.Deserialize<SemVersion>("\"v1.2\"", options);
        Assert.Equal("1.2.0", version.ToString());
        Assert.Equal("\"1.2.0\"", JsonSerializer.Serialize(version, options));
        Assert.Throws<FormatException>(() => JsonSerializer.Deserialize<SemVersion>("\"x.y\"", options));
        var endpoint = new EndpointSemVersion("10.1", "2.0.1-beta");
        // The first argument becomes Windows and the second Mac, and 10.1 ranks above 2.0.1-beta.
        Assert.True(endpoint.Windows.ComparePrecedenceTo(endpoint.Mac) > 0);
    }

    [Fact]
    public void Expressions_filter_nullable_ids_and_name_members()
    {
        var rows = new[] { new Row { OwnerId = 1 }, new Row { OwnerId = null }, new Row { OwnerId = 3 } };
        // Rows with a null OwnerId do not match, and 4 matches nothing because no row holds it.
        var predicate = ExpressionBuilder.BuildNullableContainsPredicate<Row>(r => r.OwnerId, new List<long> { 3, 4 }).Compile();
        Assert.Equal(new long?[] { 3 }, rows.Where(predicate).Select(r => r.OwnerId));
        Assert.Equal("Name", ((Expression<Func<Row, string>>)(r => r.Name)).GetMemberName());
        // Boxing the long? to object wraps the member in a conversion node, so the lambda body is
        // no longer a plain member access and the helper throws.
        Assert.Throws<InvalidOperationException>(() => ((Expression<Func<Row, object>>)(r => r.OwnerId)).GetMemberName());
    }

    [Fact]
    public void Enum_helpers()
    {
        Assert.Equal("bright-red", Color.Red.GetEnumMemberValue());
        // Without an EnumMember attribute the value returned is the number 2, not the name.
        Assert.Equal(2, Color.Green.GetEnumMemberValue());
        Assert.Equal(Color.Red, "BRIGHT-RED".ParseEnumMember<Color>());
        Assert.Equal(Color.Green, "green".ParseEnumMember<Color>());
        Assert.Throws<ArgumentException>(() => "".ParseEnumMember<Color>());
        Assert.Equal(Color.Green, EnumHelper.ReturnEnumValue<Color>("GREEN"));
        Assert.Equal(Color.Red, EnumHelper.ReturnEnumValue<Color>(1));
        Assert.Throws<ArgumentOutOfRangeException>(() => EnumHelper.ReturnEnumValue<Color>(7));
        // Assert.Throws matches the exact type, so these two failures throw a plain Exception
        // rather than a subclass.
        Assert.Throws<Exception>(() => EnumHelper.ReturnEnumValue<FileAttributes>(1));
        Assert.Throws<Exception>(() => EnumHelper.ReturnEnumValue<Color>("Blue"));

        var iterator = new EnumIterator<Color>(5);
        // After the last member the iterator wraps back to the first.
        Assert.Equal(new[] { Color.Red, Color.Green, Color.Red }, new[] { iterator.Next(), iterator.Next(), iterator.Next() });
    }

    [Fact]
    public void Dictionary_values_are_read_from_json_elements()
    {
        var json = JsonSerializer.Deserialize<Dictionary<string, object>>(
            "{\"n\":5,\"s\":\"Green\",\"b\":true,\"g\":\"0f8fad5b-d9cb-469f-a165-70867728950e\",\"big\":5000000000}");
        // Deserialising into object leaves each value a JsonElement, which GetValue converts: a
        // string becomes an enum by name or a Guid, and 5000000000, too big for int, gives 0
        // rather than an exception.
        Assert.Equal(5, json.GetValue<string, int>("n"));
        Assert.Equal(Color.Green, json.GetValue<string, Color?>("s"));
        Assert.True(json.GetValue<string, bool>("b"));
        Assert.Equal(Guid.Parse("0f8fad5b-d9cb-469f-a165-70867728950e"), json.GetValue<string, Guid>("g"));
        Assert.Equal(5000000000L, json.GetValue<string, long>("big"));
        Assert.Equal(0, json.GetValue<string, int>("big"));
        Assert.Null(json.GetValue<string, string>("missing"));
        Assert.Equal("x", new Dictionary<string, object> { ["k"] = "x" }.GetValue<string, string>("k"));

        using var doc = JsonDocument.Parse("{\"a\":null,\"b\":7}");
        Assert.Null(doc.RootElement.GetProperty("a").GetNullableInt64());
        Assert.Equal(7L, doc.RootElement.GetProperty("b").GetNullableInt64());
        var buffer = new MemoryStream();
        // Disposing the writer flushes it, so the buffer is read only after the using block ends.
        using (var writer = new Utf8JsonWriter(buffer))
        {
            writer.WriteStartObject();
            writer.WriteNumber("n", (long?)null);
            writer.WriteNumberArray("ids", new long[] { 1, 2 });
            writer.WriteEndObject();
        }
        Assert.Equal("{\"n\":null,\"ids\":[1,2]}", System.Text.Encoding.UTF8.GetString(buffer.ToArray()));
    }

    [Fact]
    public void String_helpers()
    {
        // The control character and the lone high surrogate are removed, while the valid surrogate
        // pair is kept.
        Assert.Equal("a\ud83d\ude00b", XmlHelper.RemoveInvalidXmlChars("a\u0001\ud83d\ude00\ud800b"));
        Assert.True("S-1-12-1-5".IsIntuneSid());
        Assert.True("S-1-5-21".IsSid());
        Assert.False(((string)null).IsSid());
        // A null token value becomes empty text.
        Assert.Equal("Hi Ann, ", "Hi {Name}, {Missing}".ReplaceTokens(new { Name = "Ann", Missing = (string)null }));
        Assert.Equal("aBC", "ABC".FirstCharToLower());
        // Entries are split on semicolons, trimmed, stripped of blanks and nulls, and
        // de-duplicated in first-seen order.
        Assert.Equal(new[] { "a", "b", "c" }, new[] { " a; ;b ", "b;c", null }.GetUniqueStrings());
        Assert.Equal("a;b", new[] { " a ", " ", "b" }.JoinStrings());
        Assert.Equal("abc", "abcdef".Truncate(3));
        Assert.True(Enumerable.Empty<int>().IsNullOrEmpty());
        // With false, the where step leaves the sequence unfiltered even though its predicate
        // rejects everything.
        Assert.Equal(new[] { 2 }, new[] { 1, 2, 3 }.ConditionalSkip(1).ConditionalTake(1).ConditionalWhere(false, _ => false));
        var utc = new DateTimeOffset(2024, 7, 1, 12, 0, 0, TimeSpan.Zero);
        Assert.Equal(new DateTime(2024, 7, 1, 14, 0, 0), utc.AdjustToTimeZone(TimeZoneInfo.CreateCustomTimeZone("plus2", TimeSpan.FromHours(2), "plus2", "plus2")));
    }
}
