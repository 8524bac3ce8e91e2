// Stand-in for the device itself: what the app asks of the phone (dialer, settings, file viewer, toasts, dialogs,
// push token, notification channels, permissions, ending the process) is not performed here; it is recorded in
// order and shown on the console. Also the Android.Runtime helpers and the namespaces 011 imports but never uses.
using System;
using System.Collections.Generic;

namespace Android
{
    public static class DeviceEvents
    {
        public static List<string> Recorded { get; } = new List<string>();

        public static void Record(string what)
        {
            lock (Recorded) Recorded.Add(what);
            Console.WriteLine("[device] " + what);
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        // Resource ids here are the compiled constants; there are no library resources to renumber.
        public static void UpdateIdValues() { }
    }
}

namespace Android.Hardware { internal static class Namespace { } }
namespace Android.Renderscripts { internal static class Namespace { } }
namespace AndroidX.Core.View { internal static class Namespace { } }
namespace AndroidX.Core.Content.PM { internal static class Namespace { } }
