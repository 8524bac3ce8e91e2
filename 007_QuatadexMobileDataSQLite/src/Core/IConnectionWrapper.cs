namespace Quatadex.Mobile.Data.Core
{
    /// <summary>
    /// Gives a new database connection, which the caller disposes.
    /// </summary>
    public interface IConnectionWrapper
    {
        object GetConnection();
    }
}
