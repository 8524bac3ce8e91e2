/*
 * Declares running an Action on the main thread.
 */
using System;

namespace Quatadex.Mobile.Core.Threading
{
    public interface IMainThreadingManager
    {
        void LaunchInMainThread(Action action);
    }
}
