/*
 * Holds an integer UserId, five strings and a Registered flag, with no logic.
 */
namespace IXREMEX.Core.Dto
{
    public class UserDto
    {
        public int UserId { get; set; }
        public string Nif { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Surname2 { get; set; }
        /// <summary>
        /// Registered defaults to false when it is never assigned.
        /// </summary>
        public bool Registered { get; set; }
        public string UserStyle { get; set; }
    }
}
