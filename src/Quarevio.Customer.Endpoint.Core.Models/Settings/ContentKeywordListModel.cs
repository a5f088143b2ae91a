/*
 * Named keyword list for content matching; the constructor copies the keywords into a new list, or
 * keeps null when none are given.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class ContentKeywordListModel
{
    public long Id { get; set; }

    public string Name { get; set; }

    public List<ContentKeywordModel>? Keywords { get; set; }

    public ContentKeywordListModel(long id, string name, IEnumerable<ContentKeywordModel>? keywords)
    {
        this.Id = id;
        this.Name = name;
        this.Keywords = keywords?.ToList();
    }

    public ContentKeywordListModel() { }
}
