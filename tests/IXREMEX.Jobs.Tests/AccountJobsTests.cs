/*
 * Account tests that drive the app through its view models as a user would. Each test body is an
 * async lambda passed to MainThread.Run, and each starts its own InsurerServer and a Phone
 * connected to it. Commands are executed directly, and results are awaited through Phone.Until,
 * phone.Screen and phone.Alert; Alert takes an index that grows with each alert the test expects.
 * Generated passwords and SMS codes are read back from the server's mail.jsonl and sms.jsonl logs.
 * Passing an earlier phone's Storage to Phone.Start restarts the app on the same stored data,
 * which is how automatic login, a changed password, the style and logout are checked across
 * restarts.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Repositories;
using IXREMEX.ViewModels;
using IXREMEX.ViewModels.Menu;
using IXREMEX.ViewModels.Settings;
using Xamarin.Forms;
using Xunit;

namespace IXREMEX.Jobs.Tests
{
    using Resources = IXREMEX.Properties.Resources;

    /// <summary>Signing in and the account: login, automatic login, password, SMS registration, personal data, styles, logout.</summary>
    public class AccountJobsTests
    {
        [Fact]
        public void Login_OpensThePolicies_AndRejectsAWrongPasswordAndAnEmptyField() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var phone = await Phone.Start(server);
            var login = phone.Login;

            // A NIF with an empty password must be refused with the required-fields alert, before
            // any credential check.
            login.CredentialNif = "12345678Z";
            login.CredentialPassword = "";
            login.LoginCommand.Execute(null);
            Assert.Equal(Resources.ErrorRequiredFields, await phone.Alert(0));

            // A wrong password shows the credentials alert and leaves the login view model on top.
            login.CredentialPassword = "mala";
            login.LoginCommand.Execute(null);
            Assert.Equal(Resources.ErrorCredentials, await phone.Alert(1));
            Assert.IsType<LoginViewModel>(phone.Top);

            var insurances = await phone.SignIn("12345678Z", "clave1");
            // The policies load asynchronously after sign-in, so the test waits until all three
            // seeded ones are listed.
            await Phone.Until(() => insurances.InsurancesList?.Count == 3);
            Assert.Equal("12345678Z", phone.Get<IUserRepository>().CheckCurrentUser().Nif);
        });

        [Fact]
        public void NewerAppVersion_TheStartShowsTheNewVersionAlert_AndOpensTheStoreInTheBrowser() => MainThread.Run(async () =>
        {
            // This test relies on the server seeded with AppVersion 0.8 to take the new-version
            // path at start.
            await using var server = await InsurerServer.Start(seed => seed["AppVersion"] = 0.8);
            var phone = await Phone.Start(server);
            // Exactly one alert may appear during start, and it must be the new-version message.
            Assert.Equal(Resources.NewVwrsionMessage, phone.Alerts.Single());
            await Phone.Until(() => Android.DeviceEvents.Recorded.Contains("start activity android.intent.action.VIEW https://play.google.com/store/apps/details?id=com.ixremex"));
            // The login form stays hidden, so the user cannot continue past the version alert.
            Assert.False(phone.Login.LoginVisible);
        });

        [Fact]
        public void AStoredUser_IsSignedInAtTheNextStart() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var first = await Phone.Start(server);
            await first.SignIn("12345678Z", "clave1");

            // The second start reuses the first phone's storage, so the stored user reaches the
            // policies screen with no SignIn call.
            var again = await Phone.Start(server, first.Storage);

            var insurances = await again.Screen<InsurancesViewModel>();
            await Phone.Until(() => insurances.InsurancesList?.Count == 3);
        });

        [Fact]
        public void RestorePassword_ChecksNifAndEmail_AndMailsANewPassword() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var phone = await Phone.Start(server);
            phone.Login.RestorePasswordCommand.Execute(null);
            var restore = await phone.Screen<RestorePasswordViewModel>();

            restore.RestoreValueNif = "12345678Z";
            // This email does not match the NIF, so recovery must fail and no mail may be sent.
            restore.RestoreValueEmail = "otro@correo.example";
            restore.RecoverPasswordCommand.Execute(null);
            await Phone.Until(() => restore.ShowError && !restore.IsBusy);
            // StartsWith allows the failure message to carry more text after the resource string.
            Assert.StartsWith(Resources.RecoverFailedMessage, restore.ErrorMessage);
            Assert.Empty(server.Sent("mail.jsonl"));

            restore.RestoreValueEmail = "lucia@correo.example";
            restore.RecoverPasswordCommand.Execute(null);
            Assert.Equal(Resources.RecoverSuccessMessage, await phone.Alert(0));
            var mail = Assert.Single(server.Sent("mail.jsonl"));
            Assert.Equal("lucia@correo.example", (string)mail["to"]);

            await Phone.Until(() => phone.Top is LoginViewModel);
            // The new password is the last word of the mail body, and signing in with it proves
            // the reset took effect.
            await phone.SignIn("12345678Z", ((string)mail["body"]).Split(' ').Last());
        });

        [Fact]
        public void SmsRegistration_SendsACode_AndOnlyThatCodeRegisters() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var phone = await Phone.Start(server);
            // These credentials lead to the registration screen instead of the policies, with the
            // name already filled in from the server.
            phone.Login.CredentialNif = "87654321X";
            phone.Login.CredentialPassword = "clave2";
            phone.Login.LoginCommand.Execute(null);
            var register = await phone.Screen<RegisterViewModel>();
            Assert.Equal("Pablo", register.RegisterName);

            register.RegisterTelf = "611 222 333";
            register.DoRegistrationCommand.Execute(null);
            await Phone.Until(() => register.ShowInsertCodePanel);
            var sms = Assert.Single(server.Sent("sms.jsonl"));
            var code = ((string)sms["body"]).Split(' ').Last();

            // Whatever code was sent, this picks a different six-digit value, so the rejection
            // cannot pass by chance.
            register.VerificationCode = code == "123456" ? "654321" : "123456";
            register.VerifyCodeCommand.Execute(null);
            await Phone.Until(() => register.ShowError && !register.IsBusy);
            Assert.Equal(Resources.ErrorSmsRegistration, register.ErrorMessage);

            register.VerificationCode = code;
            register.VerifyCodeCommand.Execute(null);
            await phone.Screen<InsurancesViewModel>();
            // The stored user's Registered flag confirms that registration was saved locally.
            Assert.True(phone.Get<IUserRepository>().CheckCurrentUser().Registered);
        });

        [Fact]
        public void PersonalData_IsShownAndEdited_AndChangePasswordChecksTheOldOne() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var phone = await Phone.Start(server);
            await phone.SignIn("12345678Z", "clave1");
            phone.Menu(MenuOptionEnum.PersonalData);
            var data = await phone.Screen<PersonalDataViewModel>();
            await Phone.Until(() => data.UserData != null);
            Assert.Equal("lucia@correo.example", data.UserData.CliEmail);

            data.EditCommand.Execute(null);
            // Saving with an empty email must show the failure alert; the next save, with valid
            // values, shows the success alert.
            data.UserDataEdit.CliEmail = "";
            data.SaveEditCommand.Execute(null);
            Assert.Equal(Resources.HealthRequestResultKo, await phone.Alert(0));
            data.UserDataEdit.CliEmail = "lucia.f@correo.example";
            data.UserDataEdit.CliTlf = "699000111";
            data.SaveEditCommand.Execute(null);
            Assert.Equal(Resources.HealthRequestResultOk, await phone.Alert(1));
            // Refreshing reloads the data from the server, so the new phone and email are checked
            // as saved remotely, not just edited locally.
            data.RefreshCommand.Execute(null);
            await Phone.Until(() => !data.IsBusy && data.UserData.CliTlf == "699000111");
            Assert.Equal("lucia.f@correo.example", data.UserData.CliEmail);

            data.ChangePasswordCommand.Execute(null);
            var change = await phone.Screen<ChangePasswordViewModel>();
            change.OldPassword = "equivocada";
            change.NewPassword = change.ConfirmNewPassword = "nueva123";
            change.ChangePasswordCommand.Execute(null);
            await Phone.Until(() => change.ShowError && !change.IsBusy);
            Assert.Equal(Resources.ChangePassMsgOldError, change.ErrorMessage);

            change.OldPassword = "clave1";
            change.ChangePasswordCommand.Execute(null);
            Assert.Equal(Resources.ChangePassMsgOk, await phone.Alert(2));
            // The locally stored password is replaced, and the restart below proves that automatic
            // login works with it.
            Assert.Equal("nueva123", phone.Get<IUserRepository>().CheckCurrentUser().Password);
            var again = await Phone.Start(server, phone.Storage);
            await again.Screen<InsurancesViewModel>();
        });

        [Fact]
        public void BrandingStyle_IsStoredAtLogin_AndApplied() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var phone = await Phone.Start(server);
            await phone.SignIn("12345678Z", "clave1");

            // The user's style is stored asynchronously after sign-in, so the test waits for it
            // before reading its JSON.
            await Phone.Until(() => phone.Get<IStyleRepository>().GetUserStyle() != null);
            Assert.Contains("\"Key\":\"azul\"", phone.Get<IStyleRepository>().GetUserStyle().Data);
            // Applying the style changes the app resources: the primary colour, a stream image and
            // its caption text.
            await Phone.Until(() => Application.Current.Resources["PrimaryColor"] is Color c && c == Color.FromHex("#1F5FA8"));
            Assert.IsType<StreamImageSource>(Application.Current.Resources["GruaImageSource"]);
            Assert.Equal("Asistencia", Application.Current.Resources["GruaImageSourceText"]);

            var restarted = await Phone.Start(server, phone.Storage);
            // The restarted app has the stored colour right after Start, so the saved style is
            // applied again without signing in.
            Assert.Equal(Color.FromHex("#1F5FA8"), restarted.App.Resources["PrimaryColor"]);
        });

        [Fact]
        public void Logout_ForgetsTheStoredUser_AndExitClosesTheApp() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var phone = await Phone.Start(server);
            var insurances = await phone.SignIn("12345678Z", "clave1");

            insurances.CloseAppCommand.Execute(null);
            Assert.Equal(Resources.ExitMessageBody, await phone.Alert(0));
            // Confirming exit is observed as a kill-process entry in the device event log.
            await Phone.Until(() => Android.DeviceEvents.Recorded.Any(e => e.StartsWith("kill process")));

            insurances.LogoutCommand.Execute(null);
            Assert.Equal(Resources.LogoutMessageBody, await phone.Alert(1));
            await Phone.Until(() => phone.Top is LoginViewModel);
            // After the logout alert the app returns to login and the stored user is removed, so a
            // restart on the same storage opens on login.
            Assert.Null(phone.Get<IUserRepository>().CheckCurrentUser());

            var again = await Phone.Start(server, phone.Storage);
            Assert.IsType<LoginViewModel>(again.Top);
        });
    }
}
