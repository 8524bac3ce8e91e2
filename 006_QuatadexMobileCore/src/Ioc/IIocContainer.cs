/*
 * Container contract used by the registration code: register types or ready-made instances with a
 * LifeTimeEnum, Singleton by default, optionally under a name; look them up by generic or Type
 * argument, with or without that name; and test whether a type is registered.
 */
using System;

namespace Quatadex.Mobile.Core.Ioc
{
    public interface IIocContainer
    {
        T GetInstance<T>();

        object GetInstance(Type type);

        T GetInstance<T>(string name);

        object GetInstance(Type type, string name);

        void RegisterInstance<TService>(TService instance, LifeTimeEnum lifeTime = LifeTimeEnum.Singleton);

        void RegisterInstance<TService>(TService instance, string name, LifeTimeEnum lifeTime = LifeTimeEnum.Singleton);

        void Register<TService, TImplementation>(LifeTimeEnum lifeTime = LifeTimeEnum.Singleton) where TImplementation : TService;

        void Register<TService, TImplementation>(string name, LifeTimeEnum lifeTime = LifeTimeEnum.Singleton) where TImplementation : TService;

        bool IsRegistered(Type type);

        bool IsRegistered<T>();

        void Register(Type service, Type impl, LifeTimeEnum lifeTime = LifeTimeEnum.Singleton);

        void Register(Type service, Type impl, string name, LifeTimeEnum lifeTime = LifeTimeEnum.Singleton);
    }
}
