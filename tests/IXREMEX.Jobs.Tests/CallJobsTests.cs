/*
 * Exercises the operator contact flow end to end against a freshly started InsurerServer. The
 * shared Operators helper signs the seeded client in, collects every line OperatorConsole prints
 * into a list and opens the operators list with its three operators. Each test then starts a video
 * call or a chat, waits for the console to report the incoming call, answers through
 * OperatorConsole, and checks both the app's view models or page controls and the console lines.
 * Waiting is done by Phone.Until polling, so each step that sets off asynchronous work is followed
 * by a wait on its visible outcome.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Opentok.Android;
using IXREMEX.Controls.OpenTok;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.ViewModels;
using IXREMEX.ViewModels.VideoCall;
using IXREMEX.Views.VideoCall;
using Xamarin.Forms;
using Xunit;

namespace IXREMEX.Jobs.Tests
{
    using Resources = IXREMEX.Properties.Resources;

    /// <summary>Video call and chat with an operator ("Contacto online"), the operator played by the console stand-in.</summary>
    public class CallJobsTests
    {
        private static async Task<(Phone Phone, OperatorsListViewModel Operators, List<string> Console)> Operators(InsurerServer server)
        {
            var (phone, insurances) = await Phone.Lucia(server);
            var console = new List<string>();
            // Assignment replaces whatever sink an earlier test installed, so the list holds only
            // the lines printed from here on.
            OperatorConsole.Output = console.Add;
            // The bottom video command is only run once the contact configuration has arrived from
            // the server.
            await Phone.Until(() => insurances.ConfigContactApp != null);
            insurances.MenuBottomVideoCommand.Execute(null);
            var operators = await phone.Screen<OperatorsListViewModel>();
            await Phone.Until(() => operators.OperatorsList?.Count == 3);
            return (phone, operators, console);
        }

        [Fact]
        public void VideoCall_TheOperatorAnswers_TheCallShows_AndFinalizarEndsItOnTheOperatorsList() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, operators, console) = await Operators(server);
            operators.OperatorSelectedCommand.Execute(operators.OperatorsList[0]);
            operators.StartVideoCommand.Execute(null);
            // Unlike chat, video passes through a capture prompt that must be accepted before the
            // videoconference screen is shown.
            operators.ShowCaptureAcceptCommand.Execute(null);
            await phone.Screen<VideoconferenceViewModel>();
            var page = (VideoconferenceView)phone.Navigation.CurrentPage;
            // StartsWith lets the console line carry more text after the client's id.
            await Phone.Until(() => console.Any(l => l.StartsWith("[operator] incoming call from client:1")));

            // Answering only after that line ensures the operator side already holds the call.
            OperatorConsole.Answer();
            await Phone.Until(() => page.FindByName<OpenTokViewControl>("TokViewControl").IsVisible);
            // These coordinates are the device position Phone.Boot sets on CrossGeolocator, so
            // this line shows that the app sent its location to the operator.
            await Phone.Until(() => console.Contains("[operator] location of the client: 40.4168, -3.7038"));
            Assert.Contains("[operator] the client's video: \"Lucia Fernandez\" camera on, microphone on", console);

            // Single() also asserts that exactly one Button sits inside the StackLayouts of
            // ButtonsStack; clicking it ends the call and returns to the operators list.
            page.FindByName<Grid>("ButtonsStack").Children.OfType<StackLayout>().SelectMany(s => s.Children).OfType<Button>().Single().SendClicked();
            await phone.Screen<OperatorsListViewModel>();
            Assert.Contains("[operator] the client left the session", console);
        });

        [Fact]
        public void Chat_TheOperatorAnswers_MessagesGoBothWays_AndTheOperatorsEndClosesIt() => MainThread.Run(async () =>
        {
            await using var server = await InsurerServer.Start();
            var (phone, operators, console) = await Operators(server);
            operators.OperatorSelectedCommand.Execute(operators.OperatorsList[1]);
            operators.StartChatCommand.Execute(null);
            var chat = await phone.Screen<VideoconferenceViewModel>();
            await Phone.Until(() => console.Any(l => l.StartsWith("[operator] incoming call from client:1")));

            OperatorConsole.Answer();
            await Phone.Until(() => console.Contains("[operator] location of the client: 40.4168, -3.7038"));
            OperatorConsole.Say("Hola, ¿en qué puedo ayudarle?");
            await Phone.Until(() => chat.ChatMessageList.Any(m => m.UserType == ChatUserTypeEnum.Operator && m.TextMessage == "Hola, ¿en qué puedo ayudarle?"));
            chat.MessageEntryText = "Quiero dar un parte";
            chat.SendMessageCommand.Execute(null);
            await Phone.Until(() => chat.ChatMessageList.Any(m => m.UserType == ChatUserTypeEnum.Client && m.TextMessage == "Quiero dar un parte"));
            Assert.Contains("[operator] message from the client: Quiero dar un parte", console);

            // Counting the alerts before End makes Alert(seen) wait for the alert the ending
            // raises, not for an earlier one.
            var seen = phone.Alerts.Count;
            OperatorConsole.End();
            Assert.Equal(Resources.ChatCloseMessage, await phone.Alert(seen));
            await phone.Screen<OperatorsListViewModel>();
        });
    }
}
