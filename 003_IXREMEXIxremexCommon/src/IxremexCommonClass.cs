/*
 * Declares one public constant holding the database file name.
 */
namespace IXREMEX.Ixremex.Common
{
    public class IxremexCommonClass
    {

        /// <summary>
        /// A bare file name with no directory part.
        /// </summary>
        public const string DatabaseName = "IXREMEXDatabase.db3";
    }
}
