/*
 * Menu choices in declared order, numbered from 0 at PersonalData to 6 at Exit.
 */
namespace IXREMEX.Core.Enums
{
    public enum MenuOptionEnum
    {
        PersonalData,
        Notifications,
        Documents,
        Permissions,
        AboutUs,
        Contact,
        Exit
    }
}
