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
    }
}
