/*
 * Declares a specification that exposes its predicate both as an expression tree and as
 * IsSatisfiedBy.
 */
using System;
using System.Linq.Expressions;
namespace Quatadex.Mobile.Core.Patterns.Specification
{
    public interface ISpecification<TEntity>
    {
        Expression<Func<TEntity, bool>> OperationExpression { get; }
        bool IsSatisfiedBy(TEntity entity);
    }
}
