/*
 * Builds a specification whose expression joins two predicates through LogicalOperation with
 * ExpressionType.OrElse; the first specification supplies the left operand, and a second
 * specification or a raw expression supplies the right.
 */
using System;
using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
	/// <summary>
	/// Logical OR implementation of ISpecification
	/// </summary>
	public class OrSpecification<T> : Specification<T>
	{
		public OrSpecification(ISpecification<T> spec1, ISpecification<T> spec2)
			: base(spec1.OperationExpression.LogicalOperation(spec2.OperationExpression, ExpressionType.OrElse))
		{
		}

		public OrSpecification(ISpecification<T> spec1, Expression<Func<T, bool>> expression)
			: base(spec1.OperationExpression.LogicalOperation(expression, ExpressionType.OrElse))
		{
		}
	}
}
