/*
 * Provides fluent combinators that wrap ISpecification instances in And, Or, Not and conversion
 * specifications. The collection overloads fold left over their inputs. The two internal helpers
 * build combined predicate expressions from lambda bodies, either negating one or joining two with
 * a binary operator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
    public static class SpecificationExtensions
    {
        /// <summary>
        /// The constraint TOut : TIn lets a specification written for a base type be applied to a
        /// derived type.
        /// </summary>
        public static ISpecification<TOut> ConvertTo<TOut, TIn>(this ISpecification<TIn> specification) where TOut : TIn
        {
            return new ConvertSpecification<TOut, TIn>(specification);
        }

        /// <summary>
        /// For this overload, TOut need not derive from TIn; the getter is passed along with the
        /// specification to pick the value that is tested.
        /// </summary>
        public static ISpecification<TOut> ConvertTo<TOut, TIn>(this ISpecification<TIn> specification,
            Func<TOut, TIn> propertyGetter)
        {
            return new HandleSpecification<TOut, TIn>(specification, propertyGetter);
        }

        public static ISpecification<T> And<T>(this ISpecification<T> spec, ISpecification<T> specification)
        {
            return new AndSpecification<T>(spec, specification);
        }

        /// <summary>
        /// Folds left, so spec with [s1, s2] becomes And(And(spec, s1), s2). A null or empty
        /// sequence returns spec itself, unchanged.
        /// </summary>
        public static ISpecification<T> And<T>(this ISpecification<T> spec,
            IEnumerable<ISpecification<T>> specifications)
        {
            var result = spec;

            if (specifications != null && specifications.Any())
                foreach (var specification in specifications)
                    result = new AndSpecification<T>(result, specification);

            return result;
        }

        /// <summary>
        /// Wraps the raw predicate together with the existing specification instead of first
        /// turning the predicate into its own specification.
        /// </summary>
        public static ISpecification<T> And<T>(this ISpecification<T> spec, Expression<Func<T, bool>> expression)
        {
            return new AndSpecification<T>(spec, expression);
        }
        /// <summary>
        /// Folds the same way as the specification overload: null or empty returns spec, otherwise
        /// each expression nests one level deeper.
        /// </summary>
        public static ISpecification<T> And<T>(this ISpecification<T> spec,
            IEnumerable<Expression<Func<T, bool>>> expressions)
        {
            var result = spec;

            if (expressions != null && expressions.Any())
                foreach (var expression in expressions)
                    result = new AndSpecification<T>(result, expression);

            return result;
        }

        public static ISpecification<T> Or<T>(this ISpecification<T> spec, ISpecification<T> specification)
        {
            return new OrSpecification<T>(spec, specification);
        }

        /// <summary>
        /// Same left fold as the And overloads, for example Or(Or(spec, s1), s2); null or empty
        /// leaves spec unchanged.
        /// </summary>
        public static ISpecification<T> Or<T>(this ISpecification<T> spec,
            IEnumerable<ISpecification<T>> specifications)
        {
            var result = spec;

            if (specifications != null && specifications.Any())
                foreach (var specification in specifications)
                    result = new OrSpecification<T>(result, specification);

            return result;
        }

        public static ISpecification<T> Or<T>(this ISpecification<T> spec, Expression<Func<T, bool>> expression)
        {
            return new OrSpecification<T>(spec, expression);
        }

        public static ISpecification<T> Or<T>(this ISpecification<T> spec,
            IEnumerable<Expression<Func<T, bool>>> expressions)
        {
            var result = spec;

            if (expressions != null && expressions.Any())
                foreach (var expression in expressions)
                    result = new OrSpecification<T>(result, expression);

            return result;
        }

        public static ISpecification<T> Not<T>(this ISpecification<T> spec)
        {
            return new NotSpecification<T>(spec);
        }

        /// <summary>
        /// Extends the expression itself, so a bare lambda can be negated without first becoming a
        /// specification.
        /// </summary>
        public static ISpecification<T> Not<T>(this Expression<Func<T, bool>> expression)
        {
            return new NotSpecification<T>(expression);
        }

        /// <summary>
        /// Keeps the original parameter and wraps only the body in a logical not.
        /// </summary>
        internal static Expression<Func<T, bool>> LogicalOperationNot<T>(Expression<Func<T, bool>> leftSide)
        {
            var body = Expression.Not(leftSide.Body);
            var param = leftSide.Parameters.Single();

            return Expression.Lambda<Func<T, bool>>(body, param);
        }

        /// <summary>
        /// The right side is invoked with the left side's parameters instead of having its body
        /// rewritten. With AndAlso, x =&gt; x &gt; 1 and y =&gt; y &lt; 5 become x =&gt; x &gt; 1
        /// &amp;&amp; Invoke(y =&gt; y &lt; 5, x). MakeBinary throws if the given expression type
        /// does not suit two boolean operands.
        /// </summary>
        internal static Expression<Func<T, bool>> LogicalOperation<T>(Expression<Func<T, bool>> leftSide,
            Expression<Func<T, bool>> rightSide, ExpressionType expressionType)
        {
            var invokedExpr = Expression.Invoke(rightSide, leftSide.Parameters);

            var body = Expression.MakeBinary(expressionType, leftSide.Body, invokedExpr);

            return Expression.Lambda<Func<T, bool>>(body, leftSide.Parameters);
        }
    }
}
