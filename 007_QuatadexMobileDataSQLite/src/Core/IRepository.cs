namespace Quatadex.Mobile.Data.Core
{
    /// <summary>
    /// Repository of one entity type; BaseRepository holds the operations.
    /// </summary>
    public interface IRepository<T>
    {
    }
}
