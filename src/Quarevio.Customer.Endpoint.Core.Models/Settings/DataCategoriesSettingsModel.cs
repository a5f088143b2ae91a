/*
 * Settings carrying a clipboard text length and the list of data categories.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DataCategoriesSettingsModel : SettingsModelBase
{
    public int ClipboardTextLength { get; set; }

    public List<DataCategoryModel> Categories { get; set; } = new();

    public DataCategoriesSettingsModel(int clipboardTextLength, IEnumerable<DataCategoryModel> categories)
    {
        ClipboardTextLength = clipboardTextLength;
        // This overwrites the default empty list; passing null sets Categories to null, so the
        // empty default holds only for the parameterless constructor.
        Categories = categories?.ToList();
    }

    public DataCategoriesSettingsModel() { }
}
