/*
 * Registration lifetimes; Undefined makes LoadAssembly use each type's own.
 */
namespace Quatadex.Mobile.Core.Ioc
{
    public enum LifeTimeEnum
    {
        Transient,
        Singleton,
        PerRequest,
        PerThread,
        Container,
        Hierarchical,
        Undefined = 99
    }
}
