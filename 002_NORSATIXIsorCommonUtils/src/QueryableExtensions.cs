/*
 * Filters a query to rows whose selected value equals any value in a collection. It builds an
 * expression tree of equality tests joined by Or, which a LINQ provider can translate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace NORSATIX.Isor.Common.Utils
{
    public static class QueryableExtensions
    {
        public static IQueryable<TEntity> WhereIn<TEntity, TValue>(this IQueryable<TEntity> query, Expression<Func<TEntity, TValue>> selector, IEnumerable<TValue> collection)
        {
            return query.Where(BuildInExpresion(selector, collection));
        }

        private static Expression<Func<TEntity, bool>> BuildInExpresion<TEntity, TValue>(Expression<Func<TEntity, TValue>> selector, IEnumerable<TValue> collection)
        {
            ParameterExpression p = selector.Parameters.Single();
            // A null or empty collection matches no row.
            if (ReferenceEquals(collection, null) || !collection.Any())
            {
                return Expression.Lambda<Func<TEntity, bool>>(Expression.Constant(false), p);
            }
            // The Or chain nests one level deeper per value, so collections above 3000 values are
            // refused.
            if (collection.Count() > 3000)
            {
                throw new ArgumentException("Collection too large - execution will cause stack overflow", "collection");
            }

            // Each value becomes selector.Body == constant over the selector's own parameter, so
            // the combined body can be wrapped in a lambda over that same parameter.
            var equals = collection.Select(value =>
                (Expression)Expression.Equal(selector.Body, Expression.Constant(value, typeof(TValue))));

            // Aggregate folds from the left, so {1, 2, 3} gives ((x == 1) Or (x == 2)) Or (x ==
            // 3); Expression.Or does not short-circuit, but on bool operands it is a logical or.
            var body = equals.Aggregate(Expression.Or);

            return Expression.Lambda<Func<TEntity, bool>>(body, p);
        }
    }
}
