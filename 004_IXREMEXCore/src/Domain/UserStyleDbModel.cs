using SQLite;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// The downloaded user style, stored as its JSON in Data.
    /// </summary>
    public class UserStyleDbModel
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Data { get; set; }
    }
}
