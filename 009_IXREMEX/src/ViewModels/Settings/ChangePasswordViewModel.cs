/*
 * Changes the signed-in user's password. It checks the three fields locally before calling the
 * login service and then reports the outcome. The local checks run in this order: all fields
 * filled, new password at least 6 characters, and confirmation equal to the new password. The
 * first check that fails sets an error and stops. Only then is IsBusy set and the service called.
 * Three failure responses map to their own messages. Any other response counts as success: an
 * alert is shown, then the page is popped.
 */
using System;
using System.Windows.Input;
using Quatadex.Mobile.Core.ViewModels;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Services;
using IXREMEX.Properties;
using Xamarin.Forms;

namespace IXREMEX.ViewModels.Settings {
	using Resources = IXREMEX.Properties.Resources;

	public class ChangePasswordViewModel : BaseViewModel {
		#region Properties
		
		/// <summary>
		/// Performs the password change on the server side.
		/// </summary>
		private readonly ILoginService _loginService;

		private string _oldPassword;
		private string _newPassword;
		private string _confirmNewPassword;

		private string _errorMessage;
		private string _responseValue;
		private bool _showError;
		/// <summary>
		/// Reset to false at the start of each attempt.
		/// </summary>
		private bool _showSuccessRecoverMessage;

		#endregion

		#region Commands

		private ICommand _goBackCommand;
		private ICommand _changePasswordCommand;

		#endregion

		#region Contructor

		public ChangePasswordViewModel(IViewModelServicesFactory serviceFactory, ILoginService loginService) : base(serviceFactory) {
			_loginService = loginService;
		}

		#endregion

		#region Methods

		public override async void Navigate() {
			await PushPage(Navigation, "ChangePasswordView");
		}

		#endregion

		#region Public properties

		public string OldPassword {
			get => _oldPassword;
			set {
				_oldPassword = value;
				OnPropertyChanged();
			}
		}

		public string NewPassword {
			get => _newPassword;
			set {
				_newPassword = value;
				OnPropertyChanged();
			}
		}

		public string ConfirmNewPassword {
			get => _confirmNewPassword;
			set {
				_confirmNewPassword = value;
				OnPropertyChanged();
			}
		}

		public string ErrorMessage {
			get => _errorMessage;
			set {
				_errorMessage = value;
				OnPropertyChanged();
			}
		}

		public string ResponseValue {
			get => _responseValue;
			set {
				_responseValue = value;
				OnPropertyChanged();
			}
		}

		public bool ShowError {
			get => _showError;
			set {
				_showError = value;
				OnPropertyChanged();
			}
		}

		public bool ShowSuccessRecoverMessage {
			get => _showSuccessRecoverMessage;
			set {
				_showSuccessRecoverMessage = value;
				OnPropertyChanged();
			}
		}

		#endregion

		#region Public commands

		/// <summary>
		///     Go back to previous page.
		/// </summary>
		public ICommand GoBackCommand => _goBackCommand ?? (_goBackCommand = new Command(sender => {
			GoBackCommandExecute();
		}));

		/// <summary>
		///     Change User password
		/// </summary>
		public ICommand ChangePasswordCommand => _changePasswordCommand ?? (_changePasswordCommand = new Command(ChangePasswordCommandExecute));

		#endregion

		#region Private methods

		/// <summary>
		/// Clears both flags first so a message from an earlier attempt doesn't stay on screen.
		/// </summary>
		private async void ChangePasswordCommandExecute() {
			try {
				ShowError = false;
				ShowSuccessRecoverMessage = false;

				if (string.IsNullOrEmpty(OldPassword) || string.IsNullOrEmpty(NewPassword) || string.IsNullOrEmpty(ConfirmNewPassword)) {
					ShowError = true;
					ErrorMessage = Resources.ErrorRequiredFields;
					return;
				}

				// Length counts UTF-16 characters; for example "abc12" (5) is rejected and
				// "abc123" (6) passes.
				if (NewPassword.Length < 6) {
					ShowError = true;
					ErrorMessage = Resources.ErrorPassLenght;
					return;
				}

				// A case-sensitive ordinal comparison, so "Secret1" and "secret1" do not match.
				if (NewPassword != ConfirmNewPassword) {
					ShowError = true;
					ErrorMessage = Resources.NewPasswordError;
					return;
				}

				IsBusy = true;
				// Arguments go new password first, then old.
				var response = await _loginService.ChangeUserPassword(NewPassword, OldPassword);

				// Only NotSuccess, RepeatOldPassword and OldPassError are treated as failures; any
				// other response value falls through to the success path.
				if (response == ChangePassResponseEnum.NotSuccess) {
					ShowError = true;
					ErrorMessage = Resources.ChangePassMsgError;

					return;
				}

				if (response == ChangePassResponseEnum.RepeatOldPassword) {
					ShowError = true;
					ErrorMessage = Resources.ChangePassMsgRepeat;

					return;
				}

				if (response == ChangePassResponseEnum.OldPassError) {
					ShowError = true;
					ErrorMessage = Resources.ChangePassMsgOldError;
					return;
				}

				// Waits until the user dismisses the alert before leaving the page.
				await CurrentPage.DisplayAlert(Resources.ChangePassword, Resources.ChangePassMsgOk, Resources.Accept);

			GoBackCommandExecute();

			} catch (Exception e) {
				ShowError = true;
				ErrorMessage = Resources.ErrorConnection;
			} finally {
				IsBusy = false;
			}
		}

		private async void GoBackCommandExecute() {
			await PopPage(Navigation, CurrentPage);
		}

		#endregion
	}
}
