/*
 * Holds a shared support contact value for the core code.
 */
namespace IXREMEX.Core
{
    public class Constants
    {
        /// <summary>
        /// Being const, this value is compiled into callers, so changing it requires rebuilding
        /// them.
        /// </summary>
        public const string SUPPORT_EMAIL = "customercare@helpdesk.example";
    }
}
