/*
 * Lists the documents of one type and lets the user delete them or go on to add a new one.
 * Navigate pushes the page, subscribes to RefreshDocumentTypeList and loads the list for the
 * DocumentTypeModel in ContextData. AddDocumentViewModel sends that message after a successful
 * add, which reloads the list. Going back removes the subscription before the page is popped.
 * Loading and deleting both check IsBusy first, so a request made while another one is running is
 * dropped.
 */
using Quatadex.Mobile.Core.Messaging.Dialogs;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Properties;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace IXREMEX.ViewModels.Documents
{
	using Resources = IXREMEX.Properties.Resources;

	public class DocumentsTypeViewModel : BaseViewModel
	{
		private readonly IDocumentManager _documentManager;
		private readonly IFileManagerService _fileManagerService;
		/// <summary>
		/// Read from ContextData on every load and passed on as the context when adding a document.
		/// </summary>
		private DocumentTypeModel _documentType;
		private string _pageTitle;
		private string _errorMessage;
		private bool _showError;
		private ObservableCollection<DocumentModel> _documentList;
		private ICommand _goBackCommand;
		private ICommand _refreshCommand;
		private ICommand _addNewDocumentCommand;
		private ICommand _delDocumentCommand;

		public DocumentsTypeViewModel(IViewModelServicesFactory serviceFactory,
			IDocumentManager documentManager,
			IFileManagerService fileManagerService)
			: base(serviceFactory)
		{
			_documentManager = documentManager;
			_fileManagerService = fileManagerService;
		}

		public override async void Navigate()
		{
			await PushPage(Navigation, NavigationConstants.ViewName.DocumentsTypeView);

			// The subscription is made before the first load, so a refresh message that arrives
			// later reloads the list.
			SubscribeEvents();
			SetInitialState();
		}

		#region Properties

		public string PageTitle
		{
			get
			{
				return _pageTitle;
			}
			set
			{
				_pageTitle = value;
				OnPropertyChanged(nameof(PageTitle));
			}
		}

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

		public ObservableCollection<DocumentModel> DocumentList
		{
			get
			{
				return _documentList;
			}
			set
			{
				_documentList = value;
				OnPropertyChanged(nameof(DocumentList));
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

		public ICommand RefreshCommand
		{
			get
			{
				_refreshCommand = _refreshCommand ?? new Command((arg) => RefreshCommandExecute());
				return _refreshCommand;
			}
		}

		public ICommand AddNewDocumentCommand
		{
			get
			{
				_addNewDocumentCommand = _addNewDocumentCommand ?? new Command(AddNewDocumentCommandExecute);
				return _addNewDocumentCommand;
			}
		}

		public ICommand DelDocumentCommand
		{
			get
			{
				_delDocumentCommand = _delDocumentCommand ?? new Command<DocumentModel>(DelDocumentCommandExecute);
				return _delDocumentCommand;
			}
		}

		#endregion

		/// <summary>
		/// A refresh or message that arrives while a load is running is ignored rather than queued.
		/// </summary>
		private async void SetInitialState()
		{
			if(!IsBusy)
			{
				try
				{
					IsBusy = true;
					ShowError = false;
					_documentType = (DocumentTypeModel)ContextData;

					// The enum member name serves as the resource key for the title.
					PageTitle = Resources.ResourceManager.GetString(_documentType.DocType.ToString());

					var data = await _documentManager.GetDocumentsByType(_documentType.DocType);

					DocumentList = new ObservableCollection<DocumentModel>(data);

					// An empty result is shown through the error view with the no-documents text
					// rather than as an empty list.
					if(!DocumentList.Any())
					{
						ShowError = true;
						ErrorMessage = Resources.NoDocuments;
					}
				}
				catch (Exception)
				{
					// A failed load shows the connection error; the list keeps its previous
					// contents.
					IsBusy = false;
					ShowError = true;
					ErrorMessage = Resources.ErrorConnection;
				}
				finally
				{
					IsBusy = false;
				}
			}
		}

		/// <summary>
		/// Nothing is deleted until the user confirms the dialog shown on DocumentsTypeView.
		/// </summary>
		private void DelDocumentCommandExecute(DocumentModel obj)
		{
			SendDisplayAlertMessage(new DialogMessage
			{
				Title = Resources.Alert,
				AcceptText = Resources.Accept,
				CancelText = Resources.Cancel,
				Text = Resources.QuestionDeleteDocument
			}, NavigationConstants.ViewName.DocumentsTypeView,
 			(result) =>
			{
				if(result.DialogResult == DialogResult.Ok)
				{
					DeleteDocumentFromCurrentUser(obj);
				}
			});
		}

		private async void DeleteDocumentFromCurrentUser(DocumentModel documentModel)
		{
			if(!IsBusy)
			{
				try
				{
					IsBusy = true;
					ShowError = false;

					// The row is removed from the screen only after the manager reports success,
					// so the list matches what the manager deleted.
					if(await _documentManager.DeleteDocument(documentModel))
					{
						DocumentList.Remove(documentModel);
						// Deleting the last document switches the page to the no-documents
						// message.
						if(!DocumentList.Any())
						{
							ShowError = true;
							ErrorMessage = Resources.NoDocuments;
						}
					}
					else
					{
						// A false result keeps the row and shows an alert; an exception instead
						// shows the connection error view.
						await CurrentPage.DisplayAlert(Resources.AlertErrorTitle, Resources.DeleteErrorDocument, Resources.Accept);
					}
				}
				catch (Exception)
				{
					IsBusy = false;
					ShowError = true;
					ErrorMessage = Resources.ErrorConnection;
				}
				finally
				{
					IsBusy = false;
				}
			}
		}

		/// <summary>
		/// Passes the current DocumentTypeModel along, and AddDocumentViewModel casts its
		/// ContextData to that type.
		/// </summary>
		private void AddNewDocumentCommandExecute()
		{
			NavigateTo<AddDocumentViewModel>(CurrentPage.PageNavigation, _documentType);
		}

		private void RefreshCommandExecute()
		{
			SetInitialState();
		}

		private void SubscribeEvents()
		{
			MessagingCenter.Subscribe<BaseViewModel>(this, MessagingConstants.RefreshDocumentTypeList,
				RefreshDocumentTypeList);
		}

		/// <summary>
		/// Any BaseViewModel may send this message; the sender is ignored and the whole list is
		/// reloaded.
		/// </summary>
		private void RefreshDocumentTypeList(BaseViewModel obj)
		{
			SetInitialState();
		}

		/// <summary>
		/// Writes the stored bytes to a file named after the image and then opens it; null or empty
		/// bytes do nothing.
		/// </summary>
		public async void ShowImage(ImageControlModel imageControlModel)
		{
			if (imageControlModel.ImageBytes != null && imageControlModel.ImageBytes.Length > 0)
			{
				var imageName = imageControlModel.ImageName + FileConstants.ExtensionImageFile;
				await _fileManagerService.SaveFile(imageName, imageControlModel.ImageBytes);
				_fileManagerService.OpenFile(imageName);
			}
		}

		/// <summary>
		/// Unsubscribes first so this instance stops reloading on refresh messages once its page is
		/// gone.
		/// </summary>
		private async void GoBackCommandExecute()
		{
			UnsubscribeEvents();
			await PopPage(Navigation, CurrentPage);
		}

		private void UnsubscribeEvents()
		{
			MessagingCenter.UnSubscribe<BaseViewModel>(this, MessagingConstants.RefreshDocumentTypeList);
		}
	}
}
