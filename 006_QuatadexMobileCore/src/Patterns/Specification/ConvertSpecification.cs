using System.Linq.Expressions;

namespace Quatadex.Mobile.Core.Patterns.Specification
{
	/// <summary>
	/// Converts Specification from one entity to the other. TOut and TIn should be the same or TOut should inherited from TIn
	/// </summary>
	/// <typeparam name="TOut">Output of the conversion</typeparam>
	/// <typeparam name="TIn">Input of the conversion</typeparam>
	public class ConvertSpecification<TOut, TIn> : Specification<TOut> where TOut : TIn
	{
		public ConvertSpecification(ISpecification<TIn> spec)
		{
			// The expression calls spec.IsSatisfiedBy rather than inlining its tree, so it is
			// evaluated only by running that method.
			OperationExpression = c => spec.IsSatisfiedBy((TIn)c);
		}
	}
}
