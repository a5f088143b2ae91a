/*
 * Pairs an extensions type with an optional list; unlike its sibling models, the constructor
 * stores the given list itself rather than a copy.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class DataCategoryExtensionsModel
{
    public DataCategoryExtensionsType Type { get; set; }

    public List<DataCategoryExtensionModel>? Extensions { get; set; }

    public DataCategoryExtensionsModel(DataCategoryExtensionsType type, List<DataCategoryExtensionModel>? extensions = null)
    {
        Type = type;
        Extensions = extensions;
    }

    public DataCategoryExtensionsModel() { }
}
