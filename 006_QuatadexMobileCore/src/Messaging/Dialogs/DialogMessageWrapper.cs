/*
 * Pairs a dialog message with the callback that receives its result.
 */
using System;

namespace Quatadex.Mobile.Core.Messaging.Dialogs
{
    public class DialogMessageWrapper
    {
        public DialogMessage DialogMessage { get; set; }
        public Action<DialogMessageResult> CallBack { get; set; }
    }
}
