/*
 * Declares a class with no members, so its instances carry no data at all.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class EmptyDto
    {
    }
}
