using SQLite;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// The logged-in user, kept as the single row of the local User table.
    /// </summary>
    public class User
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Nif { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Surname2 { get; set; }
        public bool Registered { get; set; }
        public string UserStyle { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
