/*
 * Creates a single chain link with no successor, in either the no-result or result-returning form.
 * ChainExtensions uses these methods when appending links.
 */
using Quatadex.Mobile.Core.Patterns.Specification;


namespace Quatadex.Mobile.Core.Patterns.Chain
{
    public class ProcessingChainFactory
    {
        public static IChain<T> CreateChain<T>(ISpecification<T> specification, IProcessor<T> processor)
        {
            return new ProcessingChain<T>(specification, processor);

        }

        public static IChain<T, TOut> CreateChain<T,TOut>(ISpecification<T> specification, IProcessor<T,TOut> processor)
        {
            return new ProcessingChain<T,TOut>(specification, processor);

        }
    }


}
