/*
 * Opts a class into scan registration, optionally naming its interface; lifetime defaults to
 * Singleton.
 */
using Quatadex.Mobile.Core.Ioc;
using System;

namespace Quatadex.Mobile.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RegisterAttribute : Attribute
    {
        public Type InterfaceType { get; set; }

        public LifeTimeEnum LifeTime { get; set; } = LifeTimeEnum.Singleton;
    }
}
