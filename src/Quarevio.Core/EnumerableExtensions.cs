namespace Quarevio.Core;

public static class EnumerableExtensions
{
    /// <summary>
    /// Null or no first element gives true; a string is tested as a sequence of characters.
    /// </summary>
    public static bool IsNullOrEmpty(this System.Collections.IEnumerable enumerable)
    {
        // The enumeration started here runs a lazy query up to its first item.
        return enumerable == null || !enumerable.Cast<object>().Any();
    }

    public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> enumerable)
    {
        return enumerable.Where(o => o != null).Select(o => o);
    }

    /// <summary>
    /// Use instead of <see cref="Enumerable.Take{TSource}(System.Collections.Generic.IEnumerable{TSource},int)"/> when needing to skip applying a taking because of nullability.
    /// </summary>
    public static IEnumerable<TSource> ConditionalTake<TSource>(this IEnumerable<TSource> source, int? count)
    {
        // Null returns the source unwrapped; a negative count yields an empty sequence, as Take
        // does.
        return count is null ? source : source.Take(count.Value);
    }

    /// <summary>
    /// Use instead of <see cref="Enumerable.Skip{TSource}(System.Collections.Generic.IEnumerable{TSource},int)"/> when needing to skip applying a taking because of nullability.
    /// </summary>
    public static IEnumerable<TSource> ConditionalSkip<TSource>(this IEnumerable<TSource> source, int? count)
    {
        return count is null ? source : source.Skip(count.Value);
    }

    /// <summary>
    /// Use instead of <see cref="Enumerable.Where{TSource}(System.Collections.Generic.IEnumerable{TSource},Func{TSource,bool})"/> when needing to skip applying a taking because of nullability.
    /// </summary>
    public static IEnumerable<TSource> ConditionalWhere<TSource>(this IEnumerable<TSource> source, bool shouldApplyWhere, Func<TSource, bool> predicate)
    {
        return !shouldApplyWhere ? source : source.Where(predicate);
    }
}
