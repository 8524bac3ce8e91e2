/*
 * Lists the Sinister records of the insurance passed as navigation context. Navigate pushes the
 * page, stores the insurance and starts the load. SetInitialState fetches the records by policy
 * id, colours rows alternately and publishes them as a new collection; the refresh command reruns
 * the same load. Errors and empty results are reported through ShowError and ErrorMessage, with
 * IsBusy covering the request.
 */
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Services;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace IXREMEX.ViewModels
{
    public class SinistersViewModel : BaseViewModel
    {
        #region Private Attributes

        private readonly IInsurancesService _insurancesService;
        /// <summary>
        /// Set from ContextData in Navigate; it is null when the context is not an Insurance.
        /// </summary>
        private Insurance _insuranceModel;
        private string _errorMessage;
        private bool _showError;
        private ICommand _goBackCommand;
        private ObservableCollection<Sinister> _sinistersList;
        private ICommand _refreshCommand;

        #endregion

        #region Constructor
        public SinistersViewModel(
            IViewModelServicesFactory serviceFactory, 
            IInsurancesService insurancesService)
            : base(serviceFactory)
        {
            _insurancesService = insurancesService;
        }
        #endregion

        #region Implemented View Model
        public override async void Navigate()
        {
            // The page is pushed before the insurance is read and the load begins.
            await PushPage(Navigation, "SinistersView");
            _insuranceModel = ContextData as Insurance;
            SetInitialState();
        }
        #endregion

        #region Binding Properties
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
                OnPropertyChanged();
            }
        }

        public bool ShowError
        {
            get
            {
                return _showError;
            }
            set
            {
                _showError = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Commands
        public ICommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new Xamarin.Forms.Command(sender => GoBackCommandExecute());
                return _goBackCommand;
            }
        }

        private async void GoBackCommandExecute()
        {
            await PopPage(Navigation, CurrentPage);
        }

        public ObservableCollection<Sinister> SinistersList
        {
            get { return _sinistersList; }
            set
            {
                _sinistersList = value;
                OnPropertyChanged();
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                _refreshCommand = _refreshCommand ?? new Xamarin.Forms.Command(sender => RefreshCommandExecute());
                return _refreshCommand;
            }
        }

        /// <summary>
        /// Reloads through the same path as the first load.
        /// </summary>
        private void RefreshCommandExecute()
        {
            SetInitialState();
        }
        #endregion

        #region Handle Events
        /// <summary>
        /// Carga los datos de primera carga
        /// </summary>
        private async void SetInitialState()
        {
            try
            {
                ShowError = false;
                IsBusy = true;
                // Uses the PolId of the insurance stored by Navigate; any exception, including one
                // from a missing insurance, ends in the connection error.
                var sinisters = await _insurancesService.GetSinistersFromPolizaId(_insuranceModel.PolId);

                if (sinisters != null && sinisters.Any())
                {
                    var isPijamaItem = false;
                    foreach (var sinister in sinisters)
                    {
                        // The first item gets White, the second PijamaColor, and so on
                        // alternately.
                        var pijamaColor = isPijamaItem ? (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["PijamaColor"] : (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["White"];
                        isPijamaItem = !isPijamaItem;

                        sinister.PijamaColor = pijamaColor;
                    }

                    SinistersList = new ObservableCollection<Sinister>(sinisters);
                    return;
                }

                // With a null or empty result the previous SinistersList stays bound and
                // ErrorNoSinisters is shown.
                ShowError = true;
                ErrorMessage = Properties.Resources.ErrorNoSinisters;

            }
            catch (Exception e)
            {
                ShowError = true;
                ErrorMessage = Properties.Resources.ErrorConnection;
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

    }
}
