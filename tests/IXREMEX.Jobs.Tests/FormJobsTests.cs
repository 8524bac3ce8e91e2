/*
 * Drives the app's form screens through their view models against a freshly started InsurerServer,
 * one scenario per test, each signed in as the seeded client with three policies listed. Screens
 * are reached by sending the same MessagingCenter messages or menu choices that the app's
 * templates and banner send, then awaited with phone.Screen. Each command that does asynchronous
 * work is followed by Phone.Until on its visible result, usually together with !IsBusy, so the
 * next command does not overlap the loading. File and photo picks come from PhotoFile, which must
 * run just before the command that picks. Alerts are accepted and recorded in order, so the tests
 * pass their zero-based index to phone.Alert, and results are read back through the app's
 * services.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Enums.Call;
using IXREMEX.Core.Services;
using IXREMEX.Server;
using IXREMEX.ViewModels;
using IXREMEX.ViewModels.Documents;
using IXREMEX.ViewModels.Insurances;
using IXREMEX.ViewModels.OpeningSinister;
using IXREMEX.ViewModels.Permission;
using IXREMEX.ViewModels.VideoCall;
using IXREMEX.Views.Insurances;
using Plugin.FilePicker;
using Plugin.Media;
using Xamarin.Forms;
using Xunit;

namespace IXREMEX.Jobs.Tests
{
    using Resources = IXREMEX.Properties.Resources;

    /// <summary>The form jobs: motor and company claims, health requests, documents, permissions, operators and chat.</summary>
    public class FormJobsTests
    {
        /// <summary>A photo on the device, for its file chooser and the next one its camera or gallery gives.</summary>
        private static string PhotoFile(Phone phone, string name)
        {
            // Writes a generated PNG into the phone's storage and points both the file chooser and
            // the next camera or gallery photo at it; the delegates are replaced on each call, so
            // the last PhotoFile before a pick decides which file the app receives.
            var path = Path.Combine(phone.Storage, name);
            File.WriteAllBytes(path, Files.Png("#3366CC", 24));
            CrossFilePicker.Current.ChooseFile = () => path;
            CrossMedia.Current.NextPhoto = () => path;
            return path;
        }

        /// <summary>
        /// First() takes the newest claim: the health test shows the later refund listed before the
        /// earlier authorisation, so right after a save this is the claim just stored; it throws if
        /// the policy has no claims.
        /// </summary>
        private static async Task<Sinister> LatestClaim(Phone phone, int polId) =>
            (await phone.Get<IInsurancesService>().GetSinistersFromPolizaId(polId)).First();

        [Fact]
        public void MotorClaim_ChecksThePolicy_GivesCausesAndCities_AndStoresTheClaimWithItsFiles() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);
            // Sends the message the insurance list's claim template sends, with the second policy,
            // which opens the motor claim form; the new template only serves as the sender.
            MessagingCenter.Send(new ListInsurancesSinisterTemplate(), MessagingConstants.ListProposalSinister, insurances.InsurancesList[1]);
            var form = await phone.Screen<OpeningSinisterAutoViewModel>();
            await Phone.Until(() => form.SinisterTypologies?.Count == 2);
            // The holder's NIF is filled in from the signed-in client, the same one SignIn used.
            Assert.Equal("12345678Z", form.NifHolderForm);

            form.GetSinisterCausesCommand.Execute(form.SinisterTypologies.Single(t => t.Code == "COLISION"));
            // Waiting on !IsBusy as well keeps the next command from running while the causes
            // request is still in flight.
            await Phone.Until(() => form.SinisterCauses?.Count == 3 && !form.IsBusy);
            form.SetSinisterCauseSelectedItemCommand.Execute(form.SinisterCauses.Single(c => c.Id == 201));
            form.DatePickerForm = DateTime.Today.AddDays(-1);
            form.PostalCodeForm = "99999";
            form.GetCityFromPostalCodeCommand.Execute(null);
            // An unknown postal code gives an alert instead of cities; it is this phone's first
            // alert, hence index 0.
            Assert.Equal(Resources.ErrorPostalCodeNotFound, await phone.Alert(0));
            form.PostalCodeForm = "08860";
            form.GetCityFromPostalCodeCommand.Execute(null);
            // This postal code yields two cities, and the form preselects one of them without a
            // pick.
            await Phone.Until(() => form.CitiesFromPostalCode?.Count == 2 && form.CitiesFromPostalCodeSelectedItem == "Castelldefels");
            form.AddressForm = "Autovia C-31 km 190";
            form.CircumstancesForm = "Alcance en una retencion";
            form.DamagesForm = "Paragolpes trasero";
            form.NextTabAndAcceptCommand.Execute(null);
            // The next tab only shows once the accident data has passed the form's checks.
            await Phone.Until(() => form.ShowContrariesDataTab);

            // Yes to other parties, then the add tab; the filled party is added only by
            // SaveContraryData.
            form.RadioButtonYesContrariesTappedCommand.Execute(null);
            form.OpenAddContraryTabCommand.Execute(null);
            form.Contrary.Name = "Jorge";
            form.Contrary.Surname = "Gil";
            form.Contrary.LicensePlate = "5678FGH";
            form.Contrary.Cia = "Seguros Sur";
            form.Contrary.Poliza = "SS-77";
            form.SaveContraryDataCommand.Execute(null);
            await Phone.Until(() => form.ContrariesList.Count == 1);
            form.NextTabAndAcceptCommand.Execute(null);
            // The documents tab loads three document types for this claim.
            await Phone.Until(() => form.ShowDocumentsTab && form.DocumentsInfoDisplay?.Count == 3 && !form.IsBusy);

            form.DocumentIsSelectedCommand.Execute(form.DocumentsInfoDisplay.Single(d => d.Description == "Fotos"));
            // Adding the selected type leaves exactly one entry in FilesToAdd, which Single()
            // relies on below.
            form.AddDocumentsTypesCommand.Execute(null);
            // Must come before AddDocument, whose picker returns the file registered here.
            PhotoFile(phone, "golpe.png");
            form.AddDocumentCommand.Execute(form.FilesToAdd.Single());
            // Waits for the entry to report content before saving, so the file goes with the
            // claim.
            await Phone.Until(() => form.FilesToAdd.Single().HasContent && !form.IsBusy);
            form.SaveFormCommand.Execute(null);
            await Phone.Until(() => form.ShowSuccessTab);

            // Reads the stored claim back through the service by the motor policy's id; its place
            // is the address, a comma, then the postal code and the city, in that order.
            var claim = await LatestClaim(phone, 102);
            Assert.Equal("Documentacion recibida", claim.Subestado);
            Assert.Equal("Alcance en una retencion", claim.Descripcion);
            Assert.Equal("Autovia C-31 km 190, 08860 Castelldefels", claim.Lugar);

            // A second claim from the same form, with no other party, goes without the first claim's one.
            form.OpenNewSinisterCommand.Execute(null);
            // OpenNewSinister resets the form for a second claim; the date is not set again, and
            // choosing the typology makes the form preselect a cause, as the wait shows.
            form.GetSinisterCausesCommand.Execute(form.SinisterTypologies.Single(t => t.Code == "COLISION"));
            await Phone.Until(() => form.SinisterCausesSelectedItem != null && !form.IsBusy);
            form.PostalCodeForm = "08860";
            form.GetCityFromPostalCodeCommand.Execute(null);
            await Phone.Until(() => form.CitiesFromPostalCodeSelectedItem == "Castelldefels" && !form.IsBusy);
            form.AddressForm = "Calle Mayor 1";
            form.CircumstancesForm = "Roce al aparcar";
            form.DamagesForm = "Retrovisor";
            form.NextTabAndAcceptCommand.Execute(null);
            await Phone.Until(() => form.ShowContrariesDataTab);
            form.RadioButtonNoContrariesTappedCommand.Execute(null);
            form.NextTabAndAcceptCommand.Execute(null);
            await Phone.Until(() => form.ShowDocumentsTab && !form.IsBusy);
            form.SaveFormCommand.Execute(null);
            await Phone.Until(() => form.ShowSuccessTab);
            // The form stores "0" in the other-party field when No was chosen.
            Assert.Equal("0", form.OpeningSinisterAuto.Contrary);
            // The newest claim on the policy is now the second one.
            Assert.Equal("Roce al aparcar", (await LatestClaim(phone, 102)).Descripcion);
        });

        [Fact]
        public void CompanyClaim_ChecksNifAndPolicy_GivesTypologies_TakesInjuredParties_AndStoresTheClaim() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);
            // The first policy opens the company claim form instead of the motor one.
            MessagingCenter.Send(new ListInsurancesSinisterTemplate(), MessagingConstants.ListProposalSinister, insurances.InsurancesList[0]);
            var form = await phone.Screen<OpeningSinisterCompanyViewModel>();
            // The form loads the policy itself; waiting for its number and !IsBusy ensures the
            // first tab is ready.
            await Phone.Until(() => form.OpeningSinisterCompany?.Poliza == "HOG-1001" && !form.IsBusy);

            // With civil liability chosen, the flow later passes through the injured-parties tab.
            form.RadioButtonCivilLiabilityTappedCommand.Execute(null);
            form.NextTabAndAcceptCommand.Execute(null);
            await Phone.Until(() => form.ShowSinisterDataTab && form.SinisterTypologies?.Count == 3);
            // The RC typology has two causes, and the last one is picked.
            form.GetSinisterCausesFromTypologyCommand.Execute(form.SinisterTypologies.Single(t => t.Code == "RC"));
            await Phone.Until(() => form.SinisterCauses?.Count == 2 && !form.IsBusy);
            form.SetSinisterCauseSelectedItemCommand.Execute(form.SinisterCauses.Last());
            form.DatePickerForm = DateTime.Today.AddDays(-3);
            form.PostalCodeForm = "28013";
            form.GetCityFromPostalCodeCommand.Execute(null);
            await Phone.Until(() => form.CitiesFromPostalCodeSelectedItem == "Madrid" && !form.IsBusy);
            form.AddressForm = "Calle Alcala 20";
            form.DamagesForm = "Techo del vecino";
            form.NextTabAndAcceptCommand.Execute(null);
            // Circumstances are left empty on purpose: the tab refuses to advance and raises this
            // as the first alert, and once they are filled in the same command goes on.
            Assert.Equal(Resources.SinisterCircumstancesErrorText, await phone.Alert(0));
            form.CircumstancesForm = "Fuga de la lavadora al piso de abajo";
            form.NextTabAndAcceptCommand.Execute(null);
            await Phone.Until(() => form.ShowInjuredInfoTab);

            form.ShowAddHarmedPersonCommand.Execute(null);
            // A legal person takes a company name besides the contact fields; the second party
            // below is a physical person without one.
            form.RadioButtonLegalPersonTappedCommand.Execute(null);
            form.HarmedPersonCompany = "Vecinos del 1B SL";
            form.HarmedUser.Name = "Ana";
            form.HarmedUser.Surname = "Ruiz";
            form.HarmedUser.Telf = "655000111";
            form.HarmedUser.Email = "ana@correo.example";
            form.SaveAddHarmedPersonCommand.Execute(null);
            // Each save closes the entry box and appends to HarmedUsers, hence the counts 1 and
            // then 2.
            await Phone.Until(() => form.HarmedUsers.Count == 1);
            form.ShowAddHarmedPersonCommand.Execute(null);
            form.RadioButtonPhysicalPersonTappedCommand.Execute(null);
            form.HarmedUser.Name = "Rosa";
            form.HarmedUser.Surname = "Diaz";
            form.HarmedUser.Telf = "644555666";
            form.HarmedUser.Email = "rosa@correo.example";
            form.SaveAddHarmedPersonCommand.Execute(null);
            await Phone.Until(() => form.HarmedUsers.Count == 2);
            // Editing the company keeps its name.
            form.EditHarmedPersonCommand.Execute(form.HarmedUsers[0]);
            // Saving unchanged right after EditHarmedPerson is the case checked; the save closes
            // the entry box, which the wait below uses as its signal.
            form.SaveAddHarmedPersonCommand.Execute(null);
            await Phone.Until(() => !form.ShowAddHarmedPerson);
            Assert.Equal("Vecinos del 1B SL", form.HarmedUsers[0].HarmedCompany);
            form.NextTabAndAcceptCommand.Execute(null);
            await Phone.Until(() => form.ShowDocumentsTab && form.DocumentsInfoDisplay?.Count == 3 && !form.IsBusy);

            // The Presupuesto type gets the file this time.
            form.DocumentIsSelectedCommand.Execute(form.DocumentsInfoDisplay.Single(d => d.Description == "Presupuesto"));
            form.AddDocumentsTypesCommand.Execute(null);
            PhotoFile(phone, "presupuesto.png");
            form.AddDocumentCommand.Execute(form.FilesToAdd.Single());
            await Phone.Until(() => form.FilesToAdd.Single().HasContent && !form.IsBusy);
            form.SaveFormCommand.Execute(null);
            await Phone.Until(() => form.ShowSuccessTab);

            var claim = await LatestClaim(phone, 101);
            Assert.Equal("Fuga de la lavadora al piso de abajo", claim.Descripcion);
            Assert.Equal("Documentacion recibida", claim.Subestado);
            // After this save the policy has three claims in total.
            Assert.Equal(3, (await phone.Get<IInsurancesService>().GetSinistersFromPolizaId(101)).Count());
        });

        [Fact]
        public void HealthRequests_AuthorisationAndRefund_GoWithTheirPhotos() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);
            // The third policy is a health one; the two messages sent with it open the same
            // request screen in two modes.
            var health = insurances.InsurancesList[2];

            // The assistance message opens the authorisation request, as the page title shows.
            MessagingCenter.Send(new ListInsurancesAssistenceTemplate(), MessagingConstants.ListProposalAssistence, health);
            var request = await phone.Screen<InsuranceHealthRequestViewModel>();
            Assert.Equal(Resources.HealthRequestAuth, request.PageTitle);
            request.InsuranceRequestUser = "Lucia";
            request.SendRequestCommand.Execute(null);
            // Sending with only the user filled fails with the field error, the first alert.
            Assert.Equal(Resources.HealthErrorFields, await phone.Alert(0));
            request.InsuranceRequestComment = "Resonancia de rodilla";
            PhotoFile(phone, "volante.png");
            // Camera and gallery each add one image; PhotoFile is called right before each, so
            // each takes its own file.
            request.AddPhotoFromCameraCommand.Execute(null);
            await Phone.Until(() => request.ListImages.Count == 1 && !request.IsBusy);
            PhotoFile(phone, "informe.png");
            request.AddPhotoFromGalleryCommand.Execute(null);
            await Phone.Until(() => request.ListImages.Count == 2 && !request.IsBusy);
            request.SendRequestCommand.Execute(null);
            // Index 1 because the field error took index 0; success also leaves the screen for the
            // insurances list.
            Assert.Equal(Resources.HealthRequestResultOk, await phone.Alert(1));
            await phone.Screen<InsurancesViewModel>();

            // The claim message for the same policy opens the refund mode instead.
            MessagingCenter.Send(new ListInsurancesSinisterTemplate(), MessagingConstants.ListProposalSinister, health);
            request = await phone.Screen<InsuranceHealthRequestViewModel>();
            Assert.Equal(Resources.HealthRequestRefund, request.PageTitle);
            request.InsuranceRequestUser = "Lucia";
            request.InsuranceRequestComment = "Factura de fisioterapia";
            PhotoFile(phone, "factura.png");
            request.AddPhotoFromCameraCommand.Execute(null);
            await Phone.Until(() => request.ListImages.Count == 1 && !request.IsBusy);
            request.SendRequestCommand.Execute(null);
            Assert.Equal(Resources.HealthRequestResultOk, await phone.Alert(2));

            var claims = (await phone.Get<IInsurancesService>().GetSinistersFromPolizaId(103)).ToList();
            // Each alias is the request kind, a dash and the user; newest comes first, so the
            // refund sent second is listed first.
            Assert.Equal(new[] { "Reembolso - Lucia", "Autorizacion - Lucia" }, claims.Select(c => c.Alias));
            // The authorisation carries the count of its two images in its substate.
            Assert.Equal("2 imagenes", claims[1].Subestado);
        });

        [Fact]
        public void Documents_TypesListAddWithSubtypeAndDelete() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, _) = await Phone.Lucia(server);
            // The banner menu choice opens the document types screen, which lists nine types.
            phone.Menu(MenuOptionEnum.Documents);
            var types = await phone.Screen<DocumentsViewModel>();
            await Phone.Until(() => types.DocumentTypes?.Count == 9);

            types.DocumentTypeSelectedCommand.Execute(types.DocumentTypes.Single(t => t.DocType == DocumentTypeEnum.DNI));
            var list = await phone.Screen<DocumentsTypeViewModel>();
            Assert.Equal("DNI", list.PageTitle);
            await Phone.Until(() => list.DocumentList?.Count == 1);
            // The seeded DNI document has two images, and the first already has an image source to
            // show.
            Assert.Equal(2, list.DocumentList[0].Images.Count);
            Assert.NotNull(list.DocumentList[0].Images[0].ImageSource);

            list.AddNewDocumentCommand.Execute(null);
            // Adding a document opens its own screen; success returns to the type list, which
            // reloads to two documents.
            var add = await phone.Screen<AddDocumentViewModel>();
            add.InsuranceRequestComment = "DNI renovado";
            PhotoFile(phone, "dni-nuevo.png");
            add.AddPhotoFromCameraCommand.Execute(null);
            await Phone.Until(() => add.ListImages.Count == 1 && !add.IsBusy);
            add.SendRequestCommand.Execute(null);
            Assert.Equal(Resources.HealthRequestResultOk, await phone.Alert(0));
            list = await phone.Screen<DocumentsTypeViewModel>();
            await Phone.Until(() => list.DocumentList?.Count == 2);

            var old = list.DocumentList.Single(d => d.Description == "DNI de Lucia");
            list.DelDocumentCommand.Execute(old);
            // Delete asks for confirmation; alerts are accepted, so the deletion goes ahead and
            // the list drops to one.
            Assert.Equal(Resources.QuestionDeleteDocument, await phone.Alert(1));
            await Phone.Until(() => list.DocumentList.Count == 1 && !list.IsBusy);
            // The document manager confirms that only the new document remains for this type.
            Assert.Equal("DNI renovado", Assert.Single(await phone.Get<Core.Managers.IDocumentManager>().GetDocumentsByType(DocumentTypeEnum.DNI)).Description);

            list.GoBackCommand.Execute(null);
            types = await phone.Screen<DocumentsViewModel>();
            types.DocumentTypeSelectedCommand.Execute(types.DocumentTypes.Single(t => t.DocType == DocumentTypeEnum.Others));
            list = await phone.Screen<DocumentsTypeViewModel>();
            await Phone.Until(() => list.DocumentList?.Count == 1);
            list.AddNewDocumentCommand.Execute(null);
            add = await phone.Screen<AddDocumentViewModel>();
            // The Others type needs a subtype chosen from three.
            await Phone.Until(() => add.OtherTypes.Count == 3);
            add.InsuranceRequestComment = "Seguro de mi perro";
            PhotoFile(phone, "poliza-perro.png");
            add.AddPhotoFromGalleryCommand.Execute(null);
            await Phone.Until(() => add.ListImages.Count == 1 && !add.IsBusy);
            add.SendRequestCommand.Execute(null);
            // Without a subtype the send fails with the field error, alert 2.
            Assert.Equal(Resources.HealthErrorFields, await phone.Alert(2));
            // The subtype box (empty until chosen) opens the hidden picker's list; its third row.
            await phone.Tap("tap \"\"");
            await Phone.Until(() => phone.Device.PickerDialog?.Items[2] == "Mascotas");
            // Closing the picker on index 2 chooses the row the wait above checked, so the second
            // send succeeds as alert 3.
            phone.Device.ClosePicker(2);
            add.SendRequestCommand.Execute(null);
            Assert.Equal(Resources.HealthRequestResultOk, await phone.Alert(3));
            list = await phone.Screen<DocumentsTypeViewModel>();
            await Phone.Until(() => list.DocumentList?.Count == 2);
            Assert.Contains(list.DocumentList, d => d.Subtype == "Mascotas");
        });

        [Fact]
        public void Permissions_SendByDni_AcceptAndDeny() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, _) = await Phone.Lucia(server);
            phone.Menu(MenuOptionEnum.Permissions);
            var permissions = await phone.Screen<PermissionsViewModel>();
            // The seed holds one received and one sent request for this client, and the received
            // one offers both accept and deny.
            await Phone.Until(() => permissions.RequestsRecieved?.Count == 1 && permissions.RequestsSended?.Count == 1);
            var received = permissions.RequestsRecieved[0];
            Assert.True(received.ShowAcceptOption && received.ShowDenyOption);

            permissions.SendRequestCommand.Execute(null);
            // A NIF that matches no user gives the not-found message inside the modal, not as an
            // alert.
            permissions.DniRequest = "00000000T";
            permissions.AcceptModalCommentCommand.Execute(null);
            await Phone.Until(() => permissions.ShowModalError && !permissions.IsBusy);
            Assert.Equal(Resources.SendResponseNotFound, permissions.ErrorModalMessage);
            // The client's own NIF is refused with the same-user message.
            permissions.DniRequest = "12345678Z";
            permissions.AcceptModalCommentCommand.Execute(null);
            await Phone.Until(() => permissions.ErrorModalMessage == Resources.AddRequestSameUser && !permissions.IsBusy);
            // A valid other NIF closes the modal and adds a second sent request.
            permissions.DniRequest = "11111111H";
            permissions.AcceptModalCommentCommand.Execute(null);
            await Phone.Until(() => !permissions.ShowSendRequestModal && permissions.RequestsSended?.Count == 2 && !permissions.IsBusy);
            permissions.SendRequestCommand.Execute(null);
            // Sending to the same NIF again is refused as already sent.
            permissions.DniRequest = "11111111H";
            permissions.AcceptModalCommentCommand.Execute(null);
            await Phone.Until(() => permissions.ErrorModalMessage == Resources.SendResponseAlready && !permissions.IsBusy);

            permissions.AcceptRequestCommand.Execute(received);
            // Accepting reloads the list with the same request now Accepted; denying it afterwards
            // is still allowed.
            await Phone.Until(() => permissions.RequestsRecieved?.SingleOrDefault()?.StateId == RequestStateEnum.Accepted && !permissions.IsBusy);
            permissions.DenyRequestCommand.Execute(permissions.RequestsRecieved[0]);
            await Phone.Until(() => permissions.RequestsRecieved?.SingleOrDefault()?.StateId == RequestStateEnum.Declined && !permissions.IsBusy);
            // Declining fills DateAnulacion on the request.
            Assert.NotNull(permissions.RequestsRecieved[0].DateAnulacion);
        });

        [Fact]
        public void Operators_ChatWithAFreeOperator_AndTheChatHistory() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, insurances) = await Phone.Lucia(server);
            // The contact button must show before the bottom video command opens the operators
            // list.
            await Phone.Until(() => insurances.ShowButtonContact);
            insurances.MenuBottomVideoCommand.Execute(null);
            var operators = await phone.Screen<OperatorsListViewModel>();
            await Phone.Until(() => operators.OperatorsList?.Count == 3);
            var care = operators.OperatorsList.Single(o => o.Name == "Atencion al cliente");
            // The customer-care operator starts out available for chat.
            Assert.Equal(OperatorStatusEnum.Available, care.StatusChat);

            operators.OperatorSelectedCommand.Execute(care);
            // Selecting an operator opens the options modal from which chat is started.
            Assert.True(operators.ShowOptionModal);
            operators.StartChatCommand.Execute(null);
            var call = await phone.Screen<VideoconferenceViewModel>();
            // The session is a chat carrying token data from the server: the API key and a token
            // with the expected prefix.
            Assert.Equal(ConnectionTypeEnum.CHAT, call.VideoSession.ConnectionType);
            Assert.Equal("46000001", call.VideoSession.TokenData.ApiKey);
            Assert.StartsWith("T1==", call.VideoSession.TokenData.Token);
            // Two earlier messages load into the conversation before ShowLoadingMessages clears.
            await Phone.Until(() => call.ChatMessageList.Count == 2 && !call.ShowLoadingMessages);
            Assert.Equal("Quiero cambiar mi cuenta bancaria", call.ChatMessageList[0].TextMessage);
            // An operator message arrives with its text Base64-encoded; AddChatMessage stores it
            // decoded, as the next assert shows.
            call.AddChatMessage(new ChatMessageModel { UserType = ChatUserTypeEnum.Operator, TextMessage = Convert.ToBase64String(Encoding.UTF8.GetBytes("Buenos días, ¿en qué le ayudo?")) });
            Assert.Equal("Buenos días, ¿en qué le ayudo?", call.ChatMessageList.Last().TextMessage);

            call.GoBackCommand.Execute(null);
            operators = await phone.Screen<OperatorsListViewModel>();
            // Starting a chat again with the same operator right after leaving fails with the
            // not-enabled error.
            operators.OperatorSelectedCommand.Execute(care);
            operators.StartChatCommand.Execute(null);
            await Phone.Until(() => operators.ShowError && operators.ErrorMessage == Resources.OperatorNotEnabled);

            operators.ChatHistoryCommand.Execute(null);
            var history = await phone.Screen<ChatHistoryViewModel>();
            // The history lists three chats; chat 301 holds two messages, the first from the
            // client.
            await Phone.Until(() => history.ChatMessageList?.Count == 3);
            history.ChatSelectedCommand.Execute(history.ChatMessageList.Single(c => c.Id == 301));
            var detail = await phone.Screen<ChatHistoryDetailViewModel>();
            await Phone.Until(() => detail.ChatMessageList?.Count == 2);
            Assert.Equal(ChatUserTypeEnum.Client, detail.ChatMessageList[0].UserType);
        });
    }
}
