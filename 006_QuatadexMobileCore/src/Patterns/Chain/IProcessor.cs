/*
 * Declares processors that act on an entity, with or without a result.
 */
namespace Quatadex.Mobile.Core.Patterns.Chain
{
    public interface IProcessor<T>
    {
        void Process(T entity);
    }

    public interface IProcessor<T,TOut>
    {
        TOut Process(T entity);
    }
}
