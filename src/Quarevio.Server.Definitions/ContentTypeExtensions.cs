namespace Quarevio.Server.Definitions;

/// <summary>
/// Provides extension methods for working with <see cref="ContentPredefinedAlgorithm"/>.
/// </summary>
public static class ContentTypeExtensions
{
    /// <summary>
    /// Checks whether the content type is a Saas content classification, these should be handled specially in some places.
    /// </summary>
    public static bool IsSaasBuiltin(this ContentPredefinedAlgorithm contentType) => contentType >= ContentPredefinedAlgorithm.SaasBuiltins;
}
