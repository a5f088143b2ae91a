/*
 * Builds the predicate x => selector(x).HasValue && ids.Contains(selector(x).Value) from a
 * nullable long selector. It reuses the selector's own parameter, so the result stays a
 * single-parameter lambda over it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Quarevio.Core.Expressions;

public static class ExpressionBuilder
{
    public static Expression<Func<T, bool>> BuildNullableContainsPredicate<T>(
        Expression<Func<T, long?>> idSelector, IReadOnlyCollection<long> ids)
    {
        var parameterInstance = idSelector.Parameters[0];

        var propertyAccess = idSelector.Body;
        var hasValueAccess = Expression.Property(propertyAccess, "HasValue");
        var valueAccess = Expression.Property(propertyAccess, "Value");

        // Method: Enumerable.Contains(IEnumerable<long>, long)
        var containsMethod = typeof(Enumerable).GetMethods()
            .Single(m => m.Name == "Contains" && m.GetParameters().Length == 2)
            .MakeGenericMethod(typeof(long));

        // The ids collection is embedded as a constant. Enumerable.Contains<long> is the only
        // two-parameter Contains overload; the other takes a comparer.
        var containsCall = Expression.Call(
            containsMethod,
            Expression.Constant(ids),
            valueAccess);

        // AndAlso short-circuits, so Value is read only when HasValue is true. With an empty ids
        // collection the predicate is false for every element.
        var fullExpression = Expression.AndAlso(hasValueAccess, containsCall);

        return Expression.Lambda<Func<T, bool>>(fullExpression, parameterInstance);
    }
}
