/*
 * Maps an input to a new output, or into a given output.
 */
namespace Quatadex.Mobile.Core.Mapping
{
    public interface IEntityMapper
    {
        TOutput Map<TInput, TOutput>(TInput input);
        TOutput Map<TInput, TOutput>(TInput input, TOutput output);
    }
}
