/*
 * Default mapping configuration that does nothing; Configure is virtual.
 */
namespace Quatadex.Mobile.Core.Mapping
{
    public class BaseMappingConfigurator : IMappingConfigurator
    {
        public virtual void Configure()
        {
        }
    }
}
