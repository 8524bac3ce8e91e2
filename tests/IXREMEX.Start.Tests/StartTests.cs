using IXREMEX.IOC;
using IXREMEX.Ixremex.Common;
using IXREMEX.Settings.Application;
using IXREMEX.ViewModels;
using IXREMEX.Views;
using IXREMEX.Core.Services.Device;
using IXREMEX.Settings.Navigation;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.Core.Platform;
using Quatadex.Mobile.Data.Core;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace IXREMEX.Start.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Test double for the Android head's DatabasePathProvider: the database in a fresh temp folder.
        /// </summary>
        public class TempDatabasePathProvider : IDatabasePathProvider
        {
            private readonly string _path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "IXREMEXDatabase.db3");
            public string GetDatabasePath() => _path;
            public bool DatabaseFileExists(string path) => File.Exists(path);
        }

        /// <summary>
        /// Test double for the Android head's DeviceService.
        /// </summary>
        public class TestDeviceService : IDeviceService
        {
            public void CloseApp() { }
            public string GetDeviceId() => "test-device";
        }

        /// <summary>
        /// The start as MainActivity.OnCreate makes it: Forms.Init on the device stand-in, the IoC
        /// setup with the settings of 003 and the platform services the login screen needs (the
        /// Android head's database path and device id as test doubles), then new App(). The login
        /// page is the root of the navigation page, which every other page is pushed onto.
        /// </summary>
        [Fact]
        public void AppStartsOnTheLoginViewBoundToItsViewModel()
        {
            Forms.Init(null, null);
            IOCSetup.Instance.InitDefaults()
                .RegisterInstance(new ApplicationSettingsReader(typeof(IxremexCommonClass).Assembly, "IXREMEX.Ixremex.Common.Settings.ApplicationSettings.xml"))
                .Register<IDeviceService, TestDeviceService>()
                .Register<IDatabasePathProvider, TempDatabasePathProvider>()
                .Register<IPlatformService, PlatformService>();

            var app = new App();

            var navigationPage = Assert.IsAssignableFrom<NavigationPage>(app.MainPage);
            var loginView = Assert.IsType<LoginView>(navigationPage.RootPage);
            Assert.IsType<LoginViewModel>(loginView.BindingContext);
        }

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
