/*
 * Plain data for a dialog: title, body text and two button captions. Create fills all four;
 * leaving out cancel leaves CancelText null.
 */
namespace Quatadex.Mobile.Core.Messaging.Dialogs
{
    public class DialogMessage
    {
        public string Text { get; set; }
        public string Title { get; set; }
        public string AcceptText { get; set; }
        public string CancelText { get; set; }

        public static DialogMessage Create(string title, string text, string ok, string cancel = null)
        {
            return new DialogMessage
            {
                Title = title,
                Text = text,
                AcceptText = ok,
                CancelText = cancel
            };
        }
    }
}
