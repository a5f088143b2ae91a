/*
 * Maps a classification element from the shared schema, copying its kind and unique count and
 * converting each match through ClassificationMatchModel.FromModel.
 */
using System.Collections.Generic;
using System.Linq;
using Quarevio.ContentShared.JsonSchemas;
using Quarevio.Definitions.Content;

namespace Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;

public class ClassificationElementModel
{
    public ElementKind Kind { get; set; }
    public List<ClassificationMatchModel> Matches { get; set; }
    public int? UniqueCount { get; set; }

    public ClassificationElementModel(ElementKind kind, List<ClassificationMatchModel> matches, int? uniqueCount)
    {
        Kind = kind;
        Matches = matches;
        UniqueCount = uniqueCount;
    }

    public static ClassificationElementModel FromModel(ClassificationElement endpointModel)
    {
        // A null Matches list on the source becomes an empty list, so Matches is never null on a
        // model built here.
        return new ClassificationElementModel(
            kind: endpointModel.Kind,
            matches: endpointModel.Matches != null
                ? endpointModel.Matches.Select(ClassificationMatchModel.FromModel).ToList()
                : new List<ClassificationMatchModel>(),
            uniqueCount: endpointModel.UniqueCount
        );
    }
}
