/*
 * Names one predefined content algorithm by id and type; the empty constructor leaves Id at zero
 * and Type at its enum default.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Settings;

public class ContentBuiltinModel
{
    public long Id { get; set; }

    public ContentPredefinedAlgorithm Type { get; set; }

    public ContentBuiltinModel(long id, ContentPredefinedAlgorithm type)
    {
        this.Id = id;
        this.Type = type;
    }

    public ContentBuiltinModel() { }
}
