/*
 * Implements a chain of responsibility: each link pairs a specification with a processor. Process
 * runs the first link whose specification the entity satisfies, and hands the entity along
 * Successor otherwise. One form returns a result, with default(TOut) when no link matches; the
 * other returns nothing. The extension methods append to the end of the chain found through
 * LastSuccessor, and return the head so calls can be chained.
 */
using Quatadex.Mobile.Core.Patterns.Specification;

namespace Quatadex.Mobile.Core.Patterns.Chain
{
    public class ProcessingChain<T, TOut> : IChain<T, TOut>
    {
        private readonly ISpecification<T> _specification;
        private readonly IProcessor<T, TOut> _processor;

        public IChain<T, TOut> Successor { get; set; }

        /// <summary>
        /// Walks Successor links until it reaches a link that has none. For a single link, that is
        /// the link itself.
        /// </summary>
        public IChain<T, TOut> LastSuccessor
        {
            get
            {
                IChain<T, TOut> result = this;
                while (result.Successor != null)
                    result = result.Successor;
                return result;
            }
        }

        public ProcessingChain(ISpecification<T> specification, IProcessor<T, TOut> processor)
        {
            _specification = specification;
            _processor = processor;

        }

        public ProcessingChain(ISpecification<T> specification, IProcessor<T, TOut> processor, IChain<T, TOut> successor)
        {
            _specification = specification;
            _processor = processor;
            Successor = successor;

        }


        /// <summary>
        /// This is the same test Process performs, but Process calls the specification directly
        /// rather than going through this method.
        /// </summary>
        protected bool CanHandle(T entity)
        {
            return _specification.IsSatisfiedBy(entity);
        }

        /// <summary>
        /// Only the first matching link runs. For example, in a chain A to B where A rejects and B
        /// accepts, B's result is returned and no later link is asked. If no link matches, the
        /// result is default(TOut): null for reference types, 0 for int.
        /// </summary>
        public TOut Process(T entity)
        {
            if (_specification.IsSatisfiedBy(entity))
                return _processor.Process(entity);

            if (Successor != null)
                return Successor.Process(entity);

            return default(TOut);
        }
    }

    public class ProcessingChain<T> : IChain<T>
    {
        private readonly ISpecification<T> _specification;
        private readonly IProcessor<T> _processor;

        public IChain<T> Successor { get; set; }

        public IChain<T> LastSuccessor
        {
            get
            {
                IChain<T> result = this;
                while (result.Successor != null)
                    result = result.Successor;
                return result;
            }
        }

        public ProcessingChain(ISpecification<T> specification, IProcessor<T> processor)
        {
            _specification = specification;
            _processor = processor;

        }

        public ProcessingChain(ISpecification<T> specification, IProcessor<T> processor, IChain<T> successor)
        {
            _specification = specification;
            _processor = processor;
            Successor = successor;

        }


        protected bool CanHandle(T entity)
        {
            return _specification.IsSatisfiedBy(entity);
        }

        /// <summary>
        /// Only the first matching link processes the entity; if none matches, nothing happens.
        /// </summary>
        public void Process(T entity)
        {
            if (_specification.IsSatisfiedBy(entity))
                _processor.Process(entity);

            else if (Successor != null)
                Successor.Process(entity);
        }
    }

    public static class ChainExtensions
    {
        /// <summary>
        /// Returns the head, not the new link, so CreateChain(a, p).AddSuccessor(b,
        /// q).AddSuccessor(c, r) builds a to b to c.
        /// </summary>
        public static IChain<T> AddSuccessor<T>(this IChain<T> chain, ISpecification<T> specification, IProcessor<T> processor)
        {
            chain.LastSuccessor.Successor = ProcessingChainFactory.CreateChain(specification, processor);
            return chain;
        }

        /// <summary>
        /// An appended chain brings its whole tail along, because only the old last link's
        /// Successor is set.
        /// </summary>
        public static IChain<T> AddSuccessor<T>(this IChain<T> chain, IChain<T> successor)
        {
            chain.LastSuccessor.Successor = successor;
            return chain;
        }

        public static IChain<T, TOut> AddSuccessor<T, TOut>(this IChain<T, TOut> chain, ISpecification<T> specification, IProcessor<T, TOut> processor)
        {
            chain.LastSuccessor.Successor = ProcessingChainFactory.CreateChain(specification, processor);
            return chain;
        }

        public static IChain<T, TOut> AddSuccessor<T, TOut>(this IChain<T, TOut> chain, IChain<T, TOut> successor)
        {
            chain.LastSuccessor.Successor = successor;
            return chain;
        }
    }
}
