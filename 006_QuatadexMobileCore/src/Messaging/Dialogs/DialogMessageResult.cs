/*
 * Dialog outcome, Ok or Cancel, wrapped in a settable result object.
 */
namespace Quatadex.Mobile.Core.Messaging.Dialogs
{
    public enum DialogResult
    {
        Ok,
        Cancel
    }

    public class DialogMessageResult
    {
        public DialogResult DialogResult { get; set; }
    }
}
