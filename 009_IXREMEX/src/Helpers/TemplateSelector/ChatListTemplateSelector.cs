using IXREMEX.Core.Domain.Chat;
using IXREMEX.Views.VideoCall.ChatTemplates;
using Xamarin.Forms;

namespace IXREMEX.Helpers.TemplateSelector
{
    /// <summary>
    /// Chat bubbles: the client's own messages on the right (ChatUserTemplate), the operator's on
    /// the left (ChatOperatorTemplate).
    /// </summary>
    public class ChatListTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _userTemplate = new DataTemplate(typeof(ChatUserTemplate));
        private readonly DataTemplate _operatorTemplate = new DataTemplate(typeof(ChatOperatorTemplate));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item is ChatMessageModel message && message.UserType == ChatUserTypeEnum.Client
                ? _userTemplate
                : _operatorTemplate;
        }
    }
}
