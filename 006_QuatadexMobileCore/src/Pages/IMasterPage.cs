/*
 * Declares a page holding separately settable master and detail pages.
 */
namespace Quatadex.Mobile.Core.Pages
{
    public interface IMasterPage : IPage
    {
        IPage MasterPage { get; set; }
        IPage DetailPage { get; set; }
    }
}
