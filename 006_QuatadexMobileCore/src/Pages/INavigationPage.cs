/*
 * Declares a page exposing a read-only CurrentPage typed as IPage.
 */
namespace Quatadex.Mobile.Core.Pages
{
    public interface INavigationPage : IPage
    {
        IPage CurrentPage { get; }
    }
}
