/*
 * Queues an action onto the UI thread through Device.BeginInvokeOnMainThread and returns without
 * waiting for it to run.
 */
using System;
using Quatadex.Mobile.Core.Threading;
using Xamarin.Forms;

namespace Quatadex.Mobile.XamarinComponents.Threading
{
    public class MainThreadingManager : IMainThreadingManager
    {
        public void LaunchInMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }
    }
}
