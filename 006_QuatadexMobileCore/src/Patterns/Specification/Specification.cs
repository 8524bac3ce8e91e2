/*
 * Wraps a predicate expression tree and evaluates it through a lazily compiled delegate; the
 * static factories exist because the expression constructor is internal.
 */
using System;
using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
	public class Specification<TEntity> : ISpecification<TEntity>
	{
		public Expression<Func<TEntity, bool>> OperationExpression { get; protected set; }

		private Func<TEntity, bool> _function;

		internal Specification(Expression<Func<TEntity, bool>> expression)
		{
			OperationExpression = expression;
		}

		/// <summary>
		/// Leaves OperationExpression null, so derived classes must assign it before IsSatisfiedBy
		/// is called.
		/// </summary>
		protected Specification()
		{
		}

		public bool IsSatisfiedBy(TEntity entity)
		{
			// The delegate is compiled once and cached, so a change to OperationExpression after
			// the first call is ignored.
			if (_function == null)
				_function = OperationExpression.Compile();

			return _function(entity);
		}
	}

	public static class Specification
	{
		public static ISpecification<TEntity> GetSpecificationFor<TEntity>(Expression<Func<TEntity, bool>> logicalExpression)
		{
			return new Specification<TEntity>(logicalExpression);
		}

		public static ISpecification<TEntity> GetTrueSpecificationFor<TEntity>()
		{
			return new TrueSpecification<TEntity>();
		}
	}
}
