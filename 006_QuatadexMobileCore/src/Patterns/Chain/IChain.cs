/*
 * Declares chain-of-responsibility links for both processor shapes, each with a settable Successor
 * and a read-only LastSuccessor.
 */
namespace Quatadex.Mobile.Core.Patterns.Chain
{
    public interface IChain<T> : IProcessor<T>
    {
        IChain<T> Successor { get; set; }
        IChain<T> LastSuccessor { get; }
    }

    public interface IChain<T,TOut> : IProcessor<T,TOut>
    {
        IChain<T,TOut> Successor { get; set; }
        IChain<T,TOut> LastSuccessor { get; }
    }
}
