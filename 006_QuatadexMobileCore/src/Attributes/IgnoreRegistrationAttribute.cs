/*
 * Marker that keeps a class out of scan-based registration.
 */
using System;

namespace Quatadex.Mobile.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class IgnoreRegistrationAttribute : Attribute
    {
    }
}
