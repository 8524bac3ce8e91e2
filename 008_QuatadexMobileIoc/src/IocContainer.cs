/*
 * Wraps one Unity container behind IIocContainer. The Register and RegisterInstance overloads turn
 * a LifeTimeEnum into a Unity lifetime manager through GetLifeTime and add type or instance
 * mappings. The GetInstance and IsRegistered overloads read those mappings back. Because the
 * container field is static, every IocContainer object shares the same registrations and
 * container-scoped instances, so registrations must be made before anything resolves them.
 */
using System;
using Quatadex.Mobile.Core.Ioc;
using Unity;
using Unity.Lifetime;

namespace Quatadex.Mobile.Ioc
{
    public class IocContainer : IIocContainer
    {
        /// <summary>
        /// Static, so one container serves the whole process, and a second IocContainer sees
        /// registrations made through the first.
        /// </summary>
        private static readonly IUnityContainer _container = new UnityContainer();

        public object GetInstance(Type type)
        {
            return _container.Resolve(type);
        }

        public T GetInstance<T>()
        {
            return _container.Resolve<T>();
        }

        public T GetInstance<T>(string name)
        {
            return _container.Resolve<T>(name);
        }

        public object GetInstance(Type type, string name)
        {
            return _container.Resolve(type, name);
        }

        /// <summary>
        /// Singleton and Container map to the same manager, which keeps one instance per container;
        /// since the container is shared, that instance is shared process-wide. Any value without
        /// its own case, such as an out-of-range cast, falls to transient, so each resolve builds a
        /// new object.
        /// </summary>
        private LifetimeManager GetLifeTime(LifeTimeEnum lifeTime)
        {
            switch (lifeTime)
            {
                case LifeTimeEnum.Singleton:
                case LifeTimeEnum.Container:
                    return new ContainerControlledLifetimeManager();
                case LifeTimeEnum.Hierarchical:
                    return new HierarchicalLifetimeManager();
                case LifeTimeEnum.PerThread:
                    return new PerThreadLifetimeManager();
                case LifeTimeEnum.Transient:
                default:
                    return new TransientLifetimeManager();
            }
        }

        public bool IsRegistered(Type type)
        {
            return _container.IsRegistered(type);
        }

        public bool IsRegistered<T>()
        {
            return _container.IsRegistered<T>();
        }

        /// <summary>
        /// The default lifetime is Container, so without an argument TService resolves to one
        /// shared TImplementation.
        /// </summary>
        public void Register<TService, TImplementation>(LifeTimeEnum lifeTime = LifeTimeEnum.Container) where TImplementation : TService
        {
            _container.RegisterType<TService, TImplementation>((ITypeLifetimeManager)GetLifeTime(lifeTime));
        }

        /// <summary>
        /// Named registrations sit beside the unnamed one, and GetInstance&lt;T&gt;() without a
        /// name does not return them.
        /// </summary>
        public void Register<TService, TImplementation>(string name, LifeTimeEnum lifeTime = LifeTimeEnum.Container) where TImplementation : TService
        {
            _container.RegisterType<TService, TImplementation>(name, (ITypeLifetimeManager)GetLifeTime(lifeTime));
        }

        public void RegisterInstance<TService>(TService instance, LifeTimeEnum lifeTime = LifeTimeEnum.Container)
        {
            _container.RegisterInstance(instance, (IInstanceLifetimeManager)GetLifeTime(lifeTime));
        }

        public void RegisterInstance<TService>(TService instance, string name, LifeTimeEnum lifeTime = LifeTimeEnum.Container)
        {
            _container.RegisterInstance(name, instance, (IInstanceLifetimeManager)GetLifeTime(lifeTime));
        }

        public void Register(Type service, Type impl, LifeTimeEnum lifeTime = LifeTimeEnum.Container)
        {
            _container.RegisterType(service, impl, (ITypeLifetimeManager)GetLifeTime(lifeTime));
        }

        public void Register(Type service, Type impl, string name, LifeTimeEnum lifeTime = LifeTimeEnum.Container)
        {
            _container.RegisterType(service, impl, name, (ITypeLifetimeManager)GetLifeTime(lifeTime), null);
        }
    }
}
