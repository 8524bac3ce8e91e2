using SQLite;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// Row of the login image style table; only its key is used so far.
    /// </summary>
    public class UserStyleLoginImageDbModel
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}
