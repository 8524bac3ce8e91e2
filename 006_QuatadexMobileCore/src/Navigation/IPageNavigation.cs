/*
 * Declares the navigation-stack contract: modal and non-modal push and pop, each with an animated
 * flag, plus setters for the main, detail and menu pages and queries on the stack.
 */
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Pages;

namespace Quatadex.Mobile.Core.Navigation
{
    public interface IPageNavigation
    {
        Task PushModalAsync(IPage page, bool animated);
        Task PushAsync(IPage page, bool animated);
        Task<IPage> PopModalAsync(bool animated);
        Task<IPage> PopAsync(bool animated);
        Task PopToRoot(bool animated);
        bool IsModalPage(IPage page);
        bool IsEmpty();
        void SetMainPage(IPage page);
        IPage GetMainPage();
        void SetDetailPage(IPage page);
        void SetMenuPage(IPage page);
        bool ContainsViewModelOnNavigation(System.Type viewModel);
    }
}
