/*
 * A specification whose predicate, x => true, is satisfied by every entity.
 */
using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
    public class TrueSpecification<TEntity> : Specification<TEntity>
    {
        public TrueSpecification()
        {
            OperationExpression = x => true;
        }
    }
}
