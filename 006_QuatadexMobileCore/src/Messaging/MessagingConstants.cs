/*
 * Message-entry key; nameof makes its value the constant's own name.
 */
namespace Quatadex.Mobile.Core.Messaging
{
    public class MessagingConstants
    {
        public const string ViewModelNavigationMessageEntry = nameof(ViewModelNavigationMessageEntry);
    }
}
