/*
 * One-to-one copy of a classification match from the shared schema: two string values, an optional
 * count and an optional category number, passed through unchanged by FromModel.
 */
using Quarevio.ContentShared.JsonSchemas;

namespace Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;

public class ClassificationMatchModel
{
    public string First { get; set; }
    public string Second { get; set; }
    /// <summary>
    /// Count and Category stay null when the source leaves them unset.
    /// </summary>
    public long? Count { get; set; }
    public long? Category { get; set; }

    public ClassificationMatchModel(string first, string second, long? count, long? category)
    {
        First = first;
        Second = second;
        Count = count;
        Category = category;
    }

    public static ClassificationMatchModel FromModel(ClassificationMatch endpointModel)
    {
        return new ClassificationMatchModel(
            first: endpointModel.First,
            second: endpointModel.Second,
            count: endpointModel.Count,
            category: endpointModel.Category
        );
    }
}
