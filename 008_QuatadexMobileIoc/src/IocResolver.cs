/*
 * Exposes only resolution, forwarding each Resolve overload to the matching GetInstance of the
 * IIocContainer given to the constructor, so callers cannot register types through it.
 */
using System;
using Quatadex.Mobile.Core.Ioc;

namespace Quatadex.Mobile.Ioc
{
    public class IocResolver : IIocResolver
    {
        private readonly IIocContainer _iocContainer;

        /// <summary>
        /// The reference is kept, so registrations made on that container later are visible to
        /// later Resolve calls.
        /// </summary>
        public IocResolver(IIocContainer iocContainer)
        {
            _iocContainer = iocContainer;
        }

        public object Resolve(Type type)
        {
            return _iocContainer.GetInstance(type);
        }

        public T Resolve<T>(string name)
        {
            return _iocContainer.GetInstance<T>(name);
        }

        public object Resolve(Type type, string name)
        {
            return _iocContainer.GetInstance(type, name);
        }

        public T Resolve<T>()
        {
            return _iocContainer.GetInstance<T>();
        }
    }
}
