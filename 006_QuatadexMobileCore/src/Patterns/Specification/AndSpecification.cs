/*
 * Builds a specification whose expression joins two predicates through LogicalOperation with
 * ExpressionType.AndAlso; the second operand is another specification's expression or a raw
 * expression.
 */
using System;
using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
	/// <summary>
	/// Logical AND implementation of ISpecification
	/// </summary>
	public class AndSpecification<T> : Specification<T>
	{

		public AndSpecification(ISpecification<T> spec1, ISpecification<T> spec2)
			: base(spec1.OperationExpression.LogicalOperation(spec2.OperationExpression, ExpressionType.AndAlso))
		{
		}

		public AndSpecification(ISpecification<T> spec1, Expression<Func<T, bool>> expression)
			: base(spec1.OperationExpression.LogicalOperation(expression, ExpressionType.AndAlso))
		{
		}
	}
}
