/*
 * Runs the Android app inside the test process and checks its screens. StartApp launches the app
 * once, through the activity marked as main launcher, with a fresh temporary home folder; every
 * test calls it first and then reads services from the shared PlatformServiceContainer. The tests
 * open pages through the navigation engine with view models they fill in themselves, then read
 * back the label texts the pages show. Texts walks an element's logical tree, and RowTexts builds
 * a single CollectionView row from its item template.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using IXREMEX.Controls;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Ioc;
using IXREMEX.Helpers.TemplateSelector;
using IXREMEX.ViewModels.OpeningSinister;
using IXREMEX.Views.Insurances;
using IXREMEX.Views.Receipt;
using IXREMEX.Views.VideoCall.ChatTemplates;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Navigation.Definition;
using Quatadex.Mobile.Core.Platform;
using Quatadex.Mobile.Core.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace IXREMEX.Screens.Tests
{
    public class ScreensTests
    {
        /// <summary>
        /// Starts the app as the launcher does (its MainLauncher activity, which starts MainActivity),
        /// with the app's private folder, where the database is, in a folder of its own.
        /// </summary>
        private static void StartApp()
        {
            // Tests share one process, so once the app is running, later calls reuse it instead of
            // starting a second one.
            if (Application.Current is App)
                return;

            // A new GUID per start gives each run an empty folder, so no database left by an
            // earlier run is picked up.
            var home = Path.Combine(Path.GetTempPath(), "ixremex-screens-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            // HOME is switched only after Documents exists, so the folder is already there when
            // the app starts using it.
            Environment.SetEnvironmentVariable("HOME", home);

            // Single throws unless exactly one activity in the Android assembly is marked
            // MainLauncher.
            var launcher = typeof(IXREMEX.Droid.MainActivity).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            Android.App.Application.Context.StartActivity(new Android.Content.Intent(Android.App.Application.Context, launcher));
        }

        [Fact]
        public void EveryPageOfTheNavigationDefinitionsOpensWithItsViewModel()
        {
            StartApp();
            var container = PlatformServiceContainer.Container;
            var definitions = container.GetInstance<INavigationFormDefinitionReader>().Get();
            var engine = container.GetInstance<INavigationEngine>();
            var viewModels = typeof(App).Assembly.GetTypes().Where(t => typeof(IViewModel).IsAssignableFrom(t)).ToList();

            // The definition count is fixed, so adding or removing a navigation definition fails
            // here until this number changes.
            Assert.Equal(27, definitions.Count);
            foreach (var name in definitions.Select(d => d.ViewName))
            {
                // View models are found by naming convention: "LoginView" needs a type called
                // "LoginViewModel". Single throws when none or several match.
                var viewModelType = viewModels.Single(t => t.Name == name + "Model");
                var viewModel = (IViewModel)container.GetInstance(viewModelType);

                var page = engine.GetPage(name, viewModel);

                // Some pages come back wrapped in a NavigationPage, so the comparison uses its
                // root page.
                var shown = page is NavigationPage navigationPage ? navigationPage.RootPage : (Page)page;
                var expected = definitions.GetDefinition(name, PlatformEnum.ANDROID).ViewType;
                Assert.True(expected == shown.GetType(), $"{name}: {shown.GetType()} instead of {expected}");
                // Same, not Equal: the page must be bound to the very instance passed to GetPage.
                Assert.Same(viewModel, shown.BindingContext);
            }
        }
        /// <summary>
        /// Texts of every label under an element, rows of bindable layouts included.
        /// </summary>
        private static List<string> Texts(Element element)
        {
            var texts = new List<string>();
            // Labels with null text are skipped, but an empty string is still collected.
            if (element is Label label && label.Text != null)
                texts.Add(label.Text);
            // The walk is depth-first and recursive, so texts come back in tree order, each
            // label's text before its children's.
            foreach (var child in ((IElementController)element).LogicalChildren)
                texts.AddRange(Texts(child));
            return texts;
        }

        /// <summary>
        /// One row of a CollectionView as its template builds it for an item.
        /// </summary>
        private static List<string> RowTexts(CollectionView list, object item)
        {
            // Each call builds a new row from the template, independent of any row the list itself
            // shows.
            var row = (View)list.ItemTemplate.CreateContent();
            row.Parent = list;
            // The row's bindings resolve against the given item, so a model can be checked without
            // placing it in the view model's collections.
            row.BindingContext = item;
            return Texts(row);
        }

        [Fact]
        public void ClaimFormsShowTheirTypologiesCausesPartiesDocumentsAndFiles()
        {
            StartApp();
            var container = PlatformServiceContainer.Container;
            var engine = container.GetInstance<INavigationEngine>();
            // The resource text is expected wherever a file has an empty FileName, as in the file
            // added to the auto claim below.
            var noFile = IXREMEX.Properties.Resources.NoFileSelected;

            var auto = container.GetInstance<OpeningSinisterAutoViewModel>();
            auto.SinisterTypologies = new ObservableCollection<SinisterTypologyModel> { new SinisterTypologyModel { Code = "T1", Description = "Colisión" } };
            auto.SinisterCauses = new ObservableCollection<SinisterCauseModel> { new SinisterCauseModel { Id = 3, Description = "Alcance" } };
            auto.DocumentsInfoDisplay = new ObservableCollection<DocumentFormModel> { new DocumentFormModel { Id = 1, Description = "Atestado" } };
            auto.FilesToAdd = new ObservableCollection<FileModel> { new FileModel { DocumentTypeDescription = "Parte amistoso", FileName = "" } };
            var autoPage = (Page)engine.GetPage("OpeningSinisterAutoView", auto);
            var autoTexts = Texts(autoPage);
            Assert.Contains("Colisión", autoTexts);
            Assert.Contains("Alcance", autoTexts);
            Assert.Contains("Atestado", autoTexts);
            Assert.Contains("Parte amistoso", autoTexts);
            Assert.Contains(noFile, autoTexts);
            // Contrary rows are built with RowTexts because the test does not fill the list of
            // contraries in the view model.
            var contrary = RowTexts(autoPage.FindByName<CollectionView>("ExistingContrariesListView"),
                new ContraryModel { Count = 2, LicensePlate = "1234BCD", Cia = "Mapfre", Poliza = "P-9" });
            // The heading is built from Count, so Count = 2 must give "Contrario - 2".
            Assert.Contains("Contrario - 2", contrary);
            Assert.Contains("1234BCD", contrary);
            Assert.Contains("Mapfre", contrary);

            var company = container.GetInstance<OpeningSinisterCompanyViewModel>();
            company.SinisterTypologies = new ObservableCollection<SinisterTypologyModel> { new SinisterTypologyModel { Code = "T7", Description = "Agua" } };
            company.SinisterCauses = new ObservableCollection<SinisterCauseModel> { new SinisterCauseModel { Id = 4, Description = "Rotura de tubería" } };
            company.HarmedUsers = new ObservableCollection<HarmedUserModel> { new HarmedUserModel { Count = 1, Name = "Ana", HarmedPerson = false, Email = "ana@example.org" } };
            company.DocumentsInfoDisplay = new ObservableCollection<DocumentFormModel> { new DocumentFormModel { Id = 2, Description = "Factura" } };
            company.FilesToAdd = new ObservableCollection<FileModel> { new FileModel { DocumentTypeDescription = "Fotos", FileName = "salon.jpg", HasContent = true } };
            var companyTexts = Texts((Page)engine.GetPage("OpeningSinisterCompanyView", company));
            Assert.Contains("Agua", companyTexts);
            Assert.Contains("Rotura de tubería", companyTexts);
            // The heading is built from Count: Count = 1 gives "Perjudicado - 1".
            Assert.Contains("Perjudicado - 1", companyTexts);
            Assert.Contains("Ana", companyTexts);
            // HarmedPerson = false is expected to show the LegalPerson resource text.
            Assert.Contains(IXREMEX.Properties.Resources.LegalPerson, companyTexts);
            Assert.Contains("Factura", companyTexts);
            Assert.Contains("Fotos", companyTexts);
            // With a file name set and HasContent true, the name itself replaces the no-file text.
            Assert.Contains("salon.jpg", companyTexts);
        }

        [Fact]
        public void ListRowsShowTheOptionsTheirItemAllows()
        {
            StartApp();

            var options = new ListOptionsControl { BindingContext = new Insurance { ShowFirstOption = false, ShowSecondOption = true } };
            // Assert.Equal compares sequences, so these flags must give exactly these two
            // templates, in this order.
            Assert.Equal(new[] { typeof(ListInsurancesDetailTemplate), typeof(ListInsurancesSinisterTemplate) }, options.Children.Select(c => c.GetType()));

            var unpaid = new ListReceiptsOptionsControl { BindingContext = new Receipt { Pagar = 12, Copia = 5 } };
            var paid = new ListReceiptsOptionsControl { BindingContext = new Receipt { Pagar = null, Copia = 6 } };
            // A receipt with a Pagar amount gets the pay template; one with Pagar null must not.
            Assert.Contains(unpaid.Children, c => c is ReceiptPayTemplate);
            Assert.DoesNotContain(paid.Children, c => c is ReceiptPayTemplate);
            Assert.Contains(paid.Children, c => c is ReceiptPdfTemplate);

            var selector = new ChatListTemplateSelector();
            var clientMessage = new ChatMessageModel { UserType = ChatUserTypeEnum.Client, TextMessage = "Hola" };
            var operatorMessage = new ChatMessageModel { UserType = ChatUserTypeEnum.Operator, TextMessage = "Buenos días" };
            // The selector picks the template from UserType alone and gets a null container.
            // CreateContent checks the type of the view that is actually built.
            Assert.IsType<ChatUserTemplate>(selector.SelectTemplate(clientMessage, null).CreateContent());
            Assert.IsType<ChatOperatorTemplate>(selector.SelectTemplate(operatorMessage, null).CreateContent());
        }
    }
}
