/*
 * Loads contact information from the insurances service into ContactInfo for the contact page.
 * Navigate pushes the page before the first load, and RefreshCommand repeats the load.
 * GoBackCommand pops the page. A failed load shows the connection error and keeps the previous
 * ContactInfo.
 */
using System;
using System.Windows.Input;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Services;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;
using IXREMEX.Properties;

namespace IXREMEX.ViewModels.Menu
{
    using Resources = IXREMEX.Properties.Resources;


    public class ContactViewModel : BaseViewModel
    {
        private readonly IInsurancesService _insurancesService;

        private Contact _contactInfo;
        private string _errorMessage;
        private bool _showError;

        private ICommand _goBackCommand;
        private ICommand _refreshCommand;

        public ContactViewModel(IViewModelServicesFactory serviceFactory,
            IInsurancesService insurancesService) : base(serviceFactory)
        {
            _insurancesService = insurancesService;
        }

        /// <summary>
        /// SetInitialState runs only after the push has finished, and it is not awaited.
        /// </summary>
        public override async void Navigate()
        {
            await PushPage(Navigation, "ContactView");
            SetInitialState();
        }

        public Contact ContactInfo
        {
            get => _contactInfo;
            set
            {
                _contactInfo = value;
                OnPropertyChanged("ContactInfo");
            }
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
        /// Always pops; the page holds nothing to confirm.
        /// </summary>
        private async void GoBackCommandExecute()
        {
            await PopPage(Navigation, CurrentPage);
        }

        /// <summary>
        /// Called without await from Navigate and RefreshCommandExecute. Clearing ShowError first
        /// lets a successful refresh hide an earlier error, and finally always clears IsBusy.
        /// </summary>
        private async void SetInitialState()
        {
            try
            {
                ShowError = false;
                IsBusy = true;
                // A null result is assigned without any message; only a thrown exception sets the
                // error state.
                ContactInfo = await _insurancesService.GetContactInfo();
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
