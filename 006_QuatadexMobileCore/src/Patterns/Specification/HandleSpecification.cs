using System;
using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
	/// <summary>
	/// Handle specification with same entity typ base on other specification and property getter of common types.
	/// </summary>
	/// <typeparam name="TOut">Entity for current specification</typeparam>
	/// <typeparam name="TIn">Entity for base specification</typeparam>
	public class HandleSpecification<TOut, TIn> : Specification<TOut>
	{
		public HandleSpecification(ISpecification<TIn> spec, Func<TOut, TIn> propertyGetter)
		{
			// The getter is an opaque delegate call inside the expression, and whatever it
			// returns, including null, goes straight to spec.
			OperationExpression = c => spec.IsSatisfiedBy(propertyGetter(c));
		}
	}
}
