/*
 * Top-level documents screen: after the page is pushed, it loads the available document types from
 * IDocumentManager into DocumentTypes. Picking a type navigates to DocumentsTypeViewModel with
 * that type as its context. RefreshCommand reloads the types, and GoBackCommand pops the page.
 */
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Properties;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace IXREMEX.ViewModels.Documents
{
	public class DocumentsViewModel : BaseViewModel
	{
		private readonly IDocumentManager _documentManager;
		private string _errorMessage;
		private bool _showError;
		private ObservableCollection<DocumentTypeModel> _documentTypes;
		private ICommand _goBackCommand;
		private ICommand _documentTypeSelectedCommand;
		private ICommand _refreshCommand;

		public DocumentsViewModel(IViewModelServicesFactory serviceFactory,
			IDocumentManager documentManager)
			: base(serviceFactory)
		{
			_documentManager = documentManager;
		}

		public override async void Navigate()
		{
			await PushPage(Navigation, NavigationConstants.ViewName.DocumentsView);

			SetInitialState();
		}

		#region Properties

		public string ErrorMessage
		{
			get
			{
				return _errorMessage;
			}
			set
			{
				_errorMessage = value;
				OnPropertyChanged(nameof(ErrorMessage));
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
				OnPropertyChanged(nameof(ShowError));
			}
		}

		public ObservableCollection<DocumentTypeModel> DocumentTypes
		{
			get
			{
				return _documentTypes;
			}
			set
			{
				_documentTypes = value;
				OnPropertyChanged(nameof(DocumentTypes));
			}
		}

		#endregion

		#region Commands

		public ICommand GoBackCommand
		{
			get
			{
				_goBackCommand = _goBackCommand ?? new Command((sender) => GoBackCommandExecute());
				return _goBackCommand;
			}
		}

		public ICommand DocumentTypeSelectedCommand
		{
			get
			{
				_documentTypeSelectedCommand = _documentTypeSelectedCommand ?? new Command<DocumentTypeModel>(DocumentTypeSelectedCommandExecute);
				return _documentTypeSelectedCommand;
			}
		}

		public ICommand RefreshCommand
		{
			get
			{
				_refreshCommand = _refreshCommand ?? new Command((arg) => RefreshCommandExecute());
				return _refreshCommand;
			}
		}

		/// <summary>
		/// The load is synchronous, so IsBusy is set and cleared within one call, and the IsBusy
		/// check only skips a load when some other code has already set it.
		/// </summary>
		private void SetInitialState()
		{
			if(!IsBusy)
			{
				try
				{
					IsBusy = true;
					// If this throws, the error is ignored and DocumentTypes keeps its previous
					// value, which is null before the first successful load.
					var data = _documentManager.GetDocumentTypes();

					DocumentTypes = new ObservableCollection<DocumentTypeModel>(data);
				}
				catch (Exception)
				{
					// ignored
				}
				finally
				{
					IsBusy = false;
				}
			}


		}

		#endregion

		private void RefreshCommandExecute()
		{
			SetInitialState();
		}

		/// <summary>
		/// The selected type becomes the ContextData that DocumentsTypeViewModel casts to
		/// DocumentTypeModel.
		/// </summary>
		private void DocumentTypeSelectedCommandExecute(DocumentTypeModel documentModel)
		{
			NavigateTo<DocumentsTypeViewModel>(CurrentPage.PageNavigation, documentModel);
		}

		private async void GoBackCommandExecute()
		{
			await PopPage(Navigation, CurrentPage);
		}
	}
}
