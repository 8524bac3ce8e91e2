using IXREMEX.Settings.Navigation;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.Core.Platform;
using System.Linq;
using Xunit;

namespace IXREMEX.Start.Tests
{
    /// <summary>
    /// The start itself (MainActivity.OnCreate: IOCSetup, new App() on the login page) is run by
    /// IXREMEX.Droid.Tests from the launcher's SplashActivity.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Every page name the view models ask for (SetCurrentPage / PushPage) has a definition whose
        /// type is a page of the app; a missing one only shows when the user gets there.
        /// </summary>
        [Fact]
        public void EveryPageTheViewModelsAskForIsDefinedAndIsAPage()
        {
            var pageNames = new[]
            {
                "LoginView", "MainView", "InsurancesView", "InsuranceDetailView", "RestorePasswordView", "RegisterView",
                "ContactView", "NotificationsView", "PersonalDataView", "AboutUsView", "ReceiptsView", "PayReceiptView",
                "SigningFileView", "ChangePasswordView", "InsuranceHealthRequestView", "SinistersView",
                "OpeningSinisterAutoView", "OpeningSinisterCompanyView", "PermissionsView", "VideoView",
                "VideoconferenceView", "ChatHistoryView", "ChatHistoryDetailView", "OperatorsListView", "DocumentsView",
                "DocumentsTypeView", "AddDocumentView"
            };
            var definitions = new NavigationReader().Get();

            var notPages = pageNames.Where(name =>
                !typeof(IPage).IsAssignableFrom(definitions.GetDefinition(name, PlatformEnum.ANDROID)?.ViewType)).ToList();

            Assert.Empty(notPages);
        }
    }
}
