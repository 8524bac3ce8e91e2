/*
 * Builds a specification whose expression is the negation returned by LogicalOperationNot, taken
 * from another specification's expression or from a raw predicate expression.
 */
using System;
using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
	/// <summary>
	/// Logical NOT implementation of ISpecification
	/// </summary>
	public class NotSpecification<T> : Specification<T>
	{
		public NotSpecification(ISpecification<T> spec1)
			: base(spec1.OperationExpression.LogicalOperationNot())
		{
		}

		public NotSpecification(Expression<Func<T, bool>> expression)
			: base(expression.LogicalOperationNot())
		{
		}
	}
}
