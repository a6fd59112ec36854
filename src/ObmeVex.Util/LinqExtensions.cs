/*
 * Combines predicate expressions with AND or OR into one lambda with a single parameter. Compose
 * rewrites the second predicate so it uses the first predicate's parameter, then joins the two
 * bodies. The result is one plain expression tree that a LINQ provider can translate, rather than
 * one lambda invoking another. True<T> gives a starting point for building a chain.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace ObmeVex.Util.Extension
{
    /// <summary>
    /// Lambda 表达式拼接（换绑参数，可译成 SQL）
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// 恒真
        /// </summary>
        public static Expression<Func<T, bool>> True<T>()
        {
            return param => true;
        }
        /// <summary>
        /// 并且
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            // For example, True<T>().And(x => x.A == 1) becomes param => true && param.A == 1,
            // with x replaced by param.
            return Compose(first, second, Expression.AndAlso);
        }
        /// <summary>
        /// 或者
        /// </summary>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            return Compose(first, second, Expression.OrElse);
        }
        private static Expression<Func<T, bool>> Compose<T>(Expression<Func<T, bool>> first, Expression<Func<T, bool>> second, Func<Expression, Expression, Expression> merge)
        {
            var body = new ParameterRebinder(second.Parameters[0], first.Parameters[0]).Visit(second.Body);
            // The result reuses the first lambda's parameter list, which matches the rebound body.
            return Expression.Lambda<Func<T, bool>>(merge(first.Body, body), first.Parameters);
        }
        private class ParameterRebinder : ExpressionVisitor
        {
            private readonly ParameterExpression from, to;
            public ParameterRebinder(ParameterExpression from, ParameterExpression to) { this.from = from; this.to = to; }
            protected override Expression VisitParameter(ParameterExpression node)
            {
                // Only the exact parameter object of the second lambda is swapped; any other
                // parameter, such as one in a nested lambda, is left as it is.
                return node == from ? to : base.VisitParameter(node);
            }
        }
    }
}
