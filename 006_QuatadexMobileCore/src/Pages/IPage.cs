using System.Threading.Tasks;
using Quatadex.Mobile.Core.Navigation;

namespace Quatadex.Mobile.Core.Pages
{
    /// <summary>
    /// Platform-neutral page abstraction.
    /// </summary>
    public interface IPage
    {
        bool IsMainPage { get; }
        bool IsMenuPage { get; }
        bool IsDetailPage { get; }
        IPageNavigation PageNavigation { get; }
        /// <summary>
        /// Carries the page's view model.
        /// </summary>
        object BindingContext { get; set; }
        /// <summary>
        /// A method, unlike the Is*Page flags, which are properties.
        /// </summary>
        bool IsModal();
        /// <summary>
        /// Shows an alert with one button.
        /// </summary>
        Task DisplayAlert(string title, string message, string cancel);
        /// <summary>
        /// Shows an alert with two buttons; true when the accept button is pressed.
        /// </summary>
        Task<bool> DisplayAlert(string title, string message, string accept, string cancel);
    }
}
