/*
 * One keyword entry: its id, how it is matched (ContentMatchType), the keyword text and a detail
 * string, all settable and none validated.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class ContentKeywordModel
{
    public long Id { get; set; }

    public ContentMatchType Type { get; set; }

    public string Keyword { get; set; }

    public string Detail { get; set; }

    public ContentKeywordModel(long id, ContentMatchType type, string keyword, string detail)
    {
        Id = id;
        Type = type;
        Keyword = keyword;
        Detail = detail;
    }

    public ContentKeywordModel() { }
}
