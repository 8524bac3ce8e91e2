/*
 * Sets up the IoC container. Instance stores the container, registers it inside itself and adds
 * the core default services; fluent calls then add resolvers, readers, instances, chains, and
 * types found by scanning an assembly. A scan keeps the defined types a specification accepts and
 * turns each into a RegistrationInfo whose registration type and lifetime come from its attributes
 * or fallbacks. The container sits in a static field, so every instance shares the last one
 * stored.
 */
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Mapping;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Navigation.Definition;
using Quatadex.Mobile.Core.Patterns.Specification;
using Quatadex.Mobile.Core.Resources;
using Quatadex.Mobile.Core.Services.Http;
using Quatadex.Mobile.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Quatadex.Mobile.Core.Ioc
{
    public class ServiceRegistration
    {
        /// <summary>
        /// Static: each new ServiceRegistration replaces it, so GetContainer and all existing
        /// instances see the newest container.
        /// </summary>
        private static IIocContainer iocContainer;
        /// <summary>
        /// Filter for the RegisterTypes overloads without a specification argument; null until
        /// FilteringWith sets it.
        /// </summary>
        private ISpecification<Type> filteringSpecification;

        protected ServiceRegistration(IIocContainer container)
        {
            iocContainer = container;
            // Type inference makes this register under IIocContainer, so services can ask for the
            // container itself.
            iocContainer.RegisterInstance(iocContainer);
        }

        /// <summary>
        /// Throws NotSupportedException until a ServiceRegistration has stored a container.
        /// </summary>
        public static IIocContainer GetContainer()
        {
            if (iocContainer == null)
            {
                throw new NotSupportedException("IoC Container must be configured because it is null");
            }

            return iocContainer;
        }

        /// <summary>
        /// Builds the registration and adds the core defaults as singletons; later registrations of
        /// the same services, such as WithHttpClientFactory, come after these.
        /// </summary>
        public static ServiceRegistration Instance(IIocContainer container)
        {
            var instance = new ServiceRegistration(container);

            instance.RegisterService<IMappingConfigurator, BaseMappingConfigurator>();

            instance.RegisterService<IHttpClientFactory, DefaultHttpClientFactory>();
            instance.RegisterService<IViewModelNavigation, DirectViewModelNavigation>();

            instance.RegisterService<INavigationService, NavigationService>();
            instance.RegisterService<INavigationEngine, NavigationEngine>();
            instance.RegisterService<IRestClientService, RestClientService>();
            instance.RegisterService<IViewModelServicesFactory, ViewModelServicesFactory>();

            return instance;
        }

        /// <summary>
        /// Depends on an IIocResolver registration, such as one made by WithResolver.
        /// </summary>
        public IIocResolver GetResolver()
        {
            return iocContainer.GetInstance<IIocResolver>();
        }

        public ServiceRegistration WithResolver<TResolver>(LifeTimeEnum lifeTime = LifeTimeEnum.Singleton)
            where TResolver : IIocResolver
        {
            iocContainer.Register<IIocResolver, TResolver>(lifeTime);
            return this;
        }

        /// <summary>
        /// Stores the filter for later RegisterTypes calls; calling it again replaces it.
        /// </summary>
        public ServiceRegistration FilteringWith(ISpecification<Type> specification)
        {
            filteringSpecification = specification;
            return this;
        }

        public IIocContainer GetCurrentContainer()
        {
            return iocContainer;
        }

        /// <summary>
        /// Unlike the ForX builders this does not require a concrete class: with baseName
        /// "Service", OrderService and IOrderService both pass, as does any type with
        /// RegisterAttribute, unless it has IgnoreRegistrationAttribute.
        /// </summary>
        public static ISpecification<Type> GetSpecificationForServices(string baseName)
        {
            return Specification.GetSpecificationFor<Type>(c =>
                (c.Name.EndsWith(baseName) || GetCustomAttribute<RegisterAttribute>(c) != null)
                &&
                GetCustomAttribute<IgnoreRegistrationAttribute>(c) == null
            );
        }

        /// <summary>
        /// Precedence: LifeTimeAttribute, then RegisterAttribute.LifeTime, then Singleton.
        /// </summary>
        private LifeTimeEnum GetLifeTime(Type type)
        {
            var lifeTimeAttribute = GetCustomAttribute<LifeTimeAttribute>(type);
            if (lifeTimeAttribute != null)
            {
                return lifeTimeAttribute.LifeTime;
            }

            var registerAttribute = GetCustomAttribute<RegisterAttribute>(type);
            if (registerAttribute != null)
            {
                return registerAttribute.LifeTime;
            }

            return LifeTimeEnum.Singleton;
        }

        /// <summary>
        /// Returns null when the attribute is absent; every attribute check in this class goes
        /// through here.
        /// </summary>
        private static TAttribute GetCustomAttribute<TAttribute>(Type type)
            where TAttribute : Attribute
        {
            return type.GetTypeInfo().GetCustomAttribute<TAttribute>();
        }

        /// <summary>
        /// Order: RegisterAttribute.InterfaceType if set, else an interface named "I" plus the
        /// class name, else the first interface listed, else the class itself. Example:
        /// OrderService implementing IDisposable and IOrderService registers as IOrderService;
        /// Widget implementing only IDisposable registers as IDisposable. SingleOrDefault throws if
        /// two interfaces share the I-name.
        /// </summary>
        private Type GetInterface(Type type)
        {
            var interfaceAttribute = GetCustomAttribute<RegisterAttribute>(type);
            var typeInfo = type.GetTypeInfo();

            return (interfaceAttribute != null ? interfaceAttribute.InterfaceType : null)
                ??
                typeInfo
                .ImplementedInterfaces
                .SingleOrDefault(c => c.Name == $"I{type.Name}")
                ??
                typeInfo
                .ImplementedInterfaces
                .FirstOrDefault()
                ??
                type;
        }

        /// <summary>
        /// With useType set the type registers as itself and GetInterface is skipped; lifetime is
        /// resolved either way.
        /// </summary>
        private RegistrationInfo GetRegistrationInfo(Type type, bool useType = false)
        {
            return new RegistrationInfo
            {
                ServiceType = type,
                InterfaceType = useType ? type : GetInterface(type),
                LifeTime = GetLifeTime(type)
            };
        }

        /// <summary>
        /// Wraps any predicate, adding no class or attribute checks.
        /// </summary>
        public static ISpecification<Type> ForTypes(Expression<Func<Type, bool>> where)
        {
            return Specification.GetSpecificationFor(where);
        }

        public static ISpecification<Type> ForTypeNameEndsWithService()
        {
            return ForTypeNameEndsWith("Service");
        }

        public static ISpecification<Type> ForTypeNameEndsWithManager()
        {
            return ForTypeNameEndsWith("Manager");
        }

        public static ISpecification<Type> ForTypeNameEndsWithFactory()
        {
            return ForTypeNameEndsWith("Factory");
        }

        public static ISpecification<Type> ForTypeNameEndsWithViewModel()
        {
            return ForTypeNameEndsWith("ViewModel");
        }

        /// <summary>
        /// Default scan filter: concrete classes without IgnoreRegistrationAttribute whose name
        /// ends with Service, ViewModel, Manager or Factory, or that carry RegisterAttribute.
        /// Example: LoginViewModel passes, abstract BaseService fails, Helper passes only with
        /// RegisterAttribute.
        /// </summary>
        public static ISpecification<Type> GetCoreSpecification()
        {
            return
                ForTypesWithoutIgnoreAttribute()
                .And(ForTypeNameEndsWith("Service")
                .Or(ForTypeNameEndsWith("ViewModel"))
                .Or(ForTypeNameEndsWith("Manager"))
                .Or(ForTypeNameEndsWith("Factory"))
                .Or(ForTypesWithRegisterAttribute()));
        }

        /// <summary>
        /// Combined with IsClass, so interfaces and abstract classes with the suffix fail.
        /// </summary>
        public static ISpecification<Type> ForTypeNameEndsWith(string nameEndsWith)
        {
            return Specification.GetSpecificationFor<Type>(c => c.Name.EndsWith(nameEndsWith)).And(IsClass());
        }

        public static ISpecification<Type> IsClass()
        {
            // IsClass rejects interfaces, structs and enums; IsAbstract rejects abstract and
            // static classes.
            return Specification.GetSpecificationFor<Type>(c => c.GetTypeInfo().IsClass && !c.GetTypeInfo().IsAbstract);
        }

        public static ISpecification<Type> ForTypesWithRegisterAttribute()
        {
            return Specification.GetSpecificationFor<Type>(c => GetCustomAttribute<RegisterAttribute>(c) != null).And(IsClass());
        }

        public static ISpecification<Type> ForTypesWithoutIgnoreAttribute()
        {
            return
                Specification.GetSpecificationFor<Type>
                (c => GetCustomAttribute<IgnoreRegistrationAttribute>(c) == null).And(IsClass());
        }

        public static Assembly FromAssembly(Type pivotType)
        {
            return pivotType.GetTypeInfo().Assembly;
        }

        public static IEnumerable<TypeInfo> TypesFromAssembly(Type pivotType)
        {
            return FromAssembly(pivotType).DefinedTypes;
        }

        public static Assembly FromAssembly<T>()
        {
            return (typeof(T)).GetTypeInfo().Assembly;
        }

        /// <summary>
        /// Scans with GetCoreSpecification; Undefined keeps each type's lifetime, any other value
        /// overrides all.
        /// </summary>
        public ServiceRegistration LoadAssembly(Assembly assembly, LifeTimeEnum lifeTime = LifeTimeEnum.Undefined, bool useType = false)
        {
            LoadAssembly(assembly, GetCoreSpecification(), lifeTime, useType);
            return this;
        }

        public ServiceRegistration LoadAssembly(Assembly assembly, ISpecification<Type> allowSpecification, LifeTimeEnum lifeTime = LifeTimeEnum.Undefined, bool useType = false)
        {
            // Lazy; the ToList below builds every RegistrationInfo before the first registration.
            var allowedTypes = assembly
            .DefinedTypes
            .Where(c => allowSpecification.IsSatisfiedBy(c.AsType()));

            var typeInfos = allowedTypes.Select(x => GetRegistrationInfo(x.AsType(), useType)).ToList();

            foreach (var item in typeInfos)
            {
                // Throws NullReferenceException naming the type; entries earlier in the list are
                // already registered.
                if (item.ServiceType == null || item.InterfaceType == null)
                {
                    throw new NullReferenceException("Error registering " + (item.ServiceType ?? item.InterfaceType)?.FullName);
                }

                // Example: a [LifeTime(Transient)] class registers as Transient when lifeTime is
                // Undefined, but as Singleton when Singleton is passed.
                iocContainer.Register(item.InterfaceType, item.ServiceType, lifeTime == LifeTimeEnum.Undefined ? item.LifeTime : lifeTime);
            };

            return this;
        }

        /// <summary>
        /// Scans the assembly that defines pivotType, so any type from it can serve as pivot.
        /// </summary>
        public ServiceRegistration RegisterTypes(Type pivotType, ISpecification<Type> allowSpecification, bool useType = false)
        {
            return LoadAssembly(pivotType.GetTypeInfo().Assembly, allowSpecification, LifeTimeEnum.Undefined, useType);
        }

        public ServiceRegistration RegisterTypesWithLifeTime(Type pivotType, ISpecification<Type> allowSpecification, LifeTimeEnum lifetime, bool useType = false)
        {
            return LoadAssembly(pivotType.GetTypeInfo().Assembly, allowSpecification, lifetime, useType);
        }

        /// <summary>
        /// Type inference registers the reader under INavigationFormDefinitionReader as a Singleton
        /// instance.
        /// </summary>
        public ServiceRegistration WithNavigationReader(INavigationFormDefinitionReader navigationReader)
        {
            iocContainer.RegisterInstance(navigationReader);
            return this;
        }

        public ServiceRegistration WithNavigationReader<TNavigationReader>()
           where TNavigationReader : INavigationFormDefinitionReader
        {
            iocContainer.Register<INavigationFormDefinitionReader, TNavigationReader>(LifeTimeEnum.Singleton);
            return this;
        }

        /// <summary>
        /// Throws NullReferenceException before any scan unless FilteringWith was called.
        /// </summary>
        public ServiceRegistration RegisterTypes(Type pivotType, bool useType = false)
        {
            if (filteringSpecification == null)
            {
                throw new NullReferenceException("FilteringWith method must be called before");
            }

            return RegisterTypes(pivotType, filteringSpecification, useType);
        }

        public ServiceRegistration RegisterTypesWithLifeTime(Type pivotType, LifeTimeEnum lifetime, bool useType = false)
        {
            if (filteringSpecification == null)
            {
                throw new NullReferenceException("FilteringWith method must be called before");
            }

            return RegisterTypesWithLifeTime(pivotType, filteringSpecification, lifetime, useType);
        }

        public ServiceRegistration RegisterService<TService, TImpl>(LifeTimeEnum lifeTime = LifeTimeEnum.Singleton)
            where TImpl : TService
        {
            iocContainer.Register<TService, TImpl>(lifeTime);
            return this;
        }

        public ServiceRegistration RegisterService(Type service, Type impl, LifeTimeEnum lifeTime = LifeTimeEnum.Singleton)
        {
            iocContainer.Register(service, impl, lifeTime);
            return this;
        }

        public ServiceRegistration RegisterInstance<TService>(TService instance, LifeTimeEnum lifeTime = LifeTimeEnum.Singleton)
        {
            iocContainer.RegisterInstance(instance, lifeTime);
            return this;
        }

        /// <summary>
        /// Unlike the generic overload, the compiler cannot check that clientFactoryType implements
        /// IHttpClientFactory.
        /// </summary>
        public ServiceRegistration WithHttpClientFactory(Type clientFactoryType)
        {
            iocContainer.Register(typeof(IHttpClientFactory), clientFactoryType);
            return this;
        }

        public ServiceRegistration WithHttpClientFactory<TClientFactory>()
            where TClientFactory : IHttpClientFactory
        {
            iocContainer.Register<IHttpClientFactory, TClientFactory>();
            return this;
        }

        public ServiceRegistration WithResourceManager(IResourceManager resourceManager)
        {
            iocContainer.RegisterInstance(resourceManager);
            return this;
        }

        /// <summary>
        /// Chains register as instances under their IChain type; named overloads let lookups pick
        /// one by name.
        /// </summary>
        public ServiceRegistration RegisterChain<T>(Patterns.Chain.IChain<T> chain)
        {
            iocContainer.RegisterInstance(chain, LifeTimeEnum.Singleton);
            return this;
        }

        public ServiceRegistration RegisterChain<T>(Patterns.Chain.IChain<T> chain, string name)
        {
            iocContainer.RegisterInstance(chain, name, LifeTimeEnum.Singleton);
            return this;
        }

        /// <summary>
        /// Only these overloads take a lifetime; the others fix Singleton.
        /// </summary>
        public ServiceRegistration RegisterChain<T>(Patterns.Chain.IChain<T> chain, string name, LifeTimeEnum lifeTime)
        {
            iocContainer.RegisterInstance(chain, name, lifeTime);
            return this;
        }

        public ServiceRegistration RegisterChain<T, TOut>(Patterns.Chain.IChain<T, TOut> chain)
        {
            iocContainer.RegisterInstance(chain, LifeTimeEnum.Singleton);
            return this;
        }

        public ServiceRegistration RegisterChain<T, TOut>(Patterns.Chain.IChain<T, TOut> chain, string name)
        {
            iocContainer.RegisterInstance(chain, name, LifeTimeEnum.Singleton);
            return this;
        }

        public ServiceRegistration RegisterChain<T, TOut>(Patterns.Chain.IChain<T, TOut> chain, string name, LifeTimeEnum lifeTime)
        {
            iocContainer.RegisterInstance(chain, name, lifeTime);
            return this;
        }
    }
}
