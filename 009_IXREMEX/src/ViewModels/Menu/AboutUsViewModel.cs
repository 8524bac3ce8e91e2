/*
 * Shows an about-us HTML text fetched from the insurances service. Navigate pushes the page and
 * then loads the text. RefreshCommand repeats the same load, and GoBackCommand pops the page. A
 * failed load sets ShowError and the connection message and keeps the previous AboutUsHtmlSource.
 */
using System;
using System.Windows.Input;
using IXREMEX.Core.Services;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;
using IXREMEX.Properties;

namespace IXREMEX.ViewModels.Menu
{
    using Resources = IXREMEX.Properties.Resources;


    public class AboutUsViewModel : BaseViewModel
    {
        private readonly IInsurancesService _insurancesService;

        private string _errorMessage;
        private bool _showError;

        private string _aboutUsHtmlSource;
        private ICommand _goBackCommand;
        private ICommand _refreshCommand;

        public AboutUsViewModel(IViewModelServicesFactory serviceFactory,
            IInsurancesService insurancesService) : base(serviceFactory)
        {
            _insurancesService = insurancesService;
        }

        /// <summary>
        /// Loading starts only after the push has completed.
        /// </summary>
        public override async void Navigate()
        {
            await PushPage(Navigation, "AboutUsView");
            SetInitialState();
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        public bool ShowError
        {
            get => _showError;
            set
            {
                _showError = value;
                OnPropertyChanged("ShowError");
            }
        }

        public string AboutUsHtmlSource
        {
            get => _aboutUsHtmlSource;
            set
            {
                _aboutUsHtmlSource = value;
                OnPropertyChanged("AboutUsHtmlSource");
            }
        }

        public ICommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new Command((sender) => GoBackCommandExecute());
                return _goBackCommand;
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                _refreshCommand = _refreshCommand ?? new Command((sender) => RefreshCommandExecute());
                return _refreshCommand;
            }
        }

        private void RefreshCommandExecute()
        {
            SetInitialState();
        }

        /// <summary>
        /// Always pops; there is no unsaved state to confirm.
        /// </summary>
        private async void GoBackCommandExecute()
        {
            await PopPage(Navigation, CurrentPage);
        }

        /// <summary>
        /// Called without await from Navigate and RefreshCommandExecute. ShowError is cleared
        /// first, so a successful refresh hides an earlier error. IsBusy is reset in finally
        /// whether the fetch succeeds or throws.
        /// </summary>
        private async void SetInitialState()
        {
            try
            {
                ShowError = false;
                IsBusy = true;
                // The returned string is assigned as it is. Only an exception counts as an error,
                // so a null result shows no message.
                AboutUsHtmlSource = await _insurancesService.GetAboutUs();
            }
            catch (Exception)
            {
                ShowError = true;
                ErrorMessage = Resources.ErrorConnection;
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
