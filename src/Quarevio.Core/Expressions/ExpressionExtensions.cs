/*
 * Reads the member name from a lambda whose body is a direct member access; for example, x =>
 * x.Name gives "Name".
 */
using System;
using System.Linq.Expressions;

namespace Quarevio.Core.Expressions;

public static class ExpressionExtensions
{
    public static string GetMemberName(this LambdaExpression expression)
    {
        // A body wrapped in a conversion, such as a value type boxed to object, is not a
        // MemberExpression and throws.
        if (expression.Body is not MemberExpression memberExpression)
            throw new InvalidOperationException("expression.Body is not MemberExpression");
        return memberExpression.Member.Name;
    }
}
