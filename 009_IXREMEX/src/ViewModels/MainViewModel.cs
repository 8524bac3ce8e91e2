/*
 * Backs the main page; navigating to it only sets the current page by its view name and holds no
 * state or commands of its own.
 */
using Quatadex.Mobile.Core.ViewModels;

namespace IXREMEX.ViewModels
{
    public class MainViewModel : BaseViewModel
    {
        #region Constructor
        public MainViewModel(
            IViewModelServicesFactory serviceFactory)
            : base(serviceFactory)
        {
        }
        #endregion

        #region ViewModel Override
        /// <inheritdoc />
        public override void Navigate()
        {
            base.SetCurrentPage("MainView");
        }
        #endregion
    }
}
