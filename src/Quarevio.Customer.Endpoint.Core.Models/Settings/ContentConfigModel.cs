/*
 * One content inspection configuration: a minimum threshold, built-in algorithms, keyword lists,
 * an OCR switch and additional extensions, where each collection is optional.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class ContentConfigModel
{
    public long Id { get; set; }

    public int MinThreshold { get; set; }

    public List<ContentBuiltinModel>? Builtins { get; set; }

    public List<ContentKeywordListModel>? KeywordLists { get; set; }

    public bool IsOcrEnabled { get; set; }

    public List<string>? AdditionalExtensions { get; set; }

    public ContentConfigModel(
        long id,
        int minThreshold,
        IEnumerable<ContentBuiltinModel>? builtins,
        IEnumerable<ContentKeywordListModel>? keywordLists,
        bool isOcrEnabled,
        IEnumerable<string>? additionalExtensions)
    {
        this.Id = id;
        this.MinThreshold = minThreshold;
        // ToList copies each sequence into a new list, so later changes to the caller's source do
        // not show here; a null argument leaves the property null rather than empty.
        this.Builtins = builtins?.ToList();
        this.KeywordLists = keywordLists?.ToList();
        this.IsOcrEnabled = isOcrEnabled;
        this.AdditionalExtensions = additionalExtensions?.ToList();
    }

    public ContentConfigModel() { }
}
