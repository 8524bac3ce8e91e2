namespace Quatadex.Mobile.Data.Core
{
    /// <summary>
    /// The platform's place for the database file.
    /// </summary>
    public interface IDatabasePathProvider
    {
        string GetDatabasePath();

        bool DatabaseFileExists(string path);
    }
}
