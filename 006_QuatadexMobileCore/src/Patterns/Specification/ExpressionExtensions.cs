/*
 * Builds combined and negated predicates from Expression<Func<T,bool>> lambdas, keeping them as
 * expression trees rather than delegates.
 */
using System;
using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
	/// <summary>
	/// Combines predicate expressions over one shared parameter, so the result can be compiled.
	/// </summary>
	public static class ExpressionExtensions
	{
		public static Expression<Func<T, bool>> LogicalOperation<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right, ExpressionType operation)
		{
			var parameter = left.Parameters[0];
			// Right's body is rewritten to use left's parameter. Without this, the new lambda
			// would reference an unbound parameter and fail to compile. For example, x => x.A > 1
			// and y => y.B joined with AndAlso give x => x.A > 1 && x.B.
			var rightBody = new ParameterReplacer(right.Parameters[0], parameter).Visit(right.Body);
			return Expression.Lambda<Func<T, bool>>(Expression.MakeBinary(operation, left.Body, rightBody), parameter);
		}

		public static Expression<Func<T, bool>> LogicalOperationNot<T>(this Expression<Func<T, bool>> expression)
		{
			return Expression.Lambda<Func<T, bool>>(Expression.Not(expression.Body), expression.Parameters);
		}

		private class ParameterReplacer : ExpressionVisitor
		{
			private readonly ParameterExpression _from;
			private readonly ParameterExpression _to;

			public ParameterReplacer(ParameterExpression from, ParameterExpression to)
			{
				_from = from;
				_to = to;
			}

			protected override Expression VisitParameter(ParameterExpression node)
			{
				// Parameters are matched by reference, so only right's own parameter node is
				// replaced.
				return node == _from ? _to : base.VisitParameter(node);
			}
		}
	}
}
