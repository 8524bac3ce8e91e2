/*
 * Class attribute giving a LifeTimeEnum for scan registration; it wins over a RegisterAttribute's
 * lifetime.
 */
using Quatadex.Mobile.Core.Ioc;
using System;

namespace Quatadex.Mobile.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class LifeTimeAttribute : Attribute
    {
        public LifeTimeEnum LifeTime { get; private set; }

        public LifeTimeAttribute(LifeTimeEnum lifetime)
        {
            LifeTime = lifetime;
        }
    }
}
