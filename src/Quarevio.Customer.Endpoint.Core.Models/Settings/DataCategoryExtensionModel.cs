/*
 * One file extension belonging to a data category, linked by DataCategoryId; the extension string
 * is stored exactly as given.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DataCategoryExtensionModel
{
    public long Id { get; set; }

    public long DataCategoryId { get; set; }

    public string Extension { get; set; }

    public DataCategoryExtensionModel(long id, long dataCategoryId, string extension)
    {
        Id = id;
        DataCategoryId = dataCategoryId;
        Extension = extension;
    }

    public DataCategoryExtensionModel() {}
}
