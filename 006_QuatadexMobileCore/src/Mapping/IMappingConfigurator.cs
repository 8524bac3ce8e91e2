/*
 * Single-step mapping setup contract, registered by ServiceRegistration.
 */
namespace Quatadex.Mobile.Core.Mapping
{
    public interface IMappingConfigurator
    {
        void Configure();
    }
}
