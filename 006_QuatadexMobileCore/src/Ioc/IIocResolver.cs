/*
 * Resolution-only contract: fetch a service by type, optionally named.
 */
using System;

namespace Quatadex.Mobile.Core.Ioc
{
    public interface IIocResolver
    {
        T Resolve<T>();

        T Resolve<T>(string name);

        object Resolve(Type type);

        object Resolve(Type type, string name);
    }
}
