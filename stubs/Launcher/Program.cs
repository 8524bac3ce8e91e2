// Stand-in for the Android launcher and the device's screen and touch. It does Android's part and no more:
// finds the activity marked [Activity(MainLauncher = true)] in the app's assembly (IXREMEX.Droid) and starts it
// as the launcher does (StartActivity -> OnCreate), then shows the app's current page as text (Screen.cs) and
// turns the lines it reads from standard input into touches and device events:
//   tap N            touch element N (button, tappable view, list row, a web page's [N link], picker: opens its list)
//   type N TEXT      touch entry/editor N, type TEXT, press the keyboard's Done
//   pick N ROW       choose row ROW of picker N (a date picker takes a date: pick N 2024-05-31)
//   pick ROW         choose row ROW of the picker list the app opened (back closes it)
//   back             the back key
//   1 / Aceptar      answer the alert shown (its button's number or text)
//   gps LAT LON      the GPS now reports this position (gps off / gps on: the location switch)
//   file PATH        the next file the app asks the file chooser for is PATH (read from disk)
//   photo PATH       the next photo the camera takes or the gallery gives is PATH (read from disk)
//   operator answer | operator say TEXT | operator end   the insurer's operator at the other end of a video call
//                    or chat (stubs/Android/OperatorConsole.cs); what the app sends it is shown as [operator] ...
// After each line it waits until the app settles and shows the page again; it ends at end of input.
// All logic stays in the app's code.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Plugin.FilePicker;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Media;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Application = Xamarin.Forms.Application;

namespace IXREMEX.Launcher
{
    public static class Program
    {
        private static readonly BlockingCollection<string> Input = new BlockingCollection<string>();
        private static MainLooper _looper;
        private static Screen _screen;
        private static string _shown;

        public static int Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            // The app's private folder on the device; Environment.SpecialFolder.Personal (where the app keeps its
            // database) resolves to $HOME/Documents here, and only once that folder exists.
            var appHome = Path.Combine(Context.StorageRoot, "data", "data", Context.DevicePackageName);
            Directory.CreateDirectory(Path.Combine(appHome, "Documents"));
            Environment.SetEnvironmentVariable("HOME", appHome);

            _looper = new MainLooper();
            SynchronizationContext.SetSynchronizationContext(_looper);
            _screen = new Screen();
            CrossFilePicker.Current.ChooseFile = () =>
            {
                Console.WriteLine("[device] file chooser: no file chosen (type `file PATH` before)");
                return null;
            };
            CrossMedia.Current.NextPhoto = () =>
            {
                Console.WriteLine("[device] camera/gallery: no photo taken (type `photo PATH` before)");
                return null;
            };

            var launcher = Assembly.Load("IXREMEX.Droid").GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Console.WriteLine("[device] launcher: starting " + launcher.FullName);
            MainLooper.Run(() => Android.App.Application.Context.StartActivity(new Intent(Android.App.Application.Context, launcher)));
            Show(Settle());

            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null) Input.Add(line);
                Input.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            while (!Input.IsCompleted)
            {
                if (Input.TryTake(out var line, 0))
                {
                    if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                    if (!Handle(line.Trim())) return 0;
                    Show(Settle());
                    continue;
                }
                _looper.RunOne(50);
                // The app changed the screen by itself (a load finished, a timer ran).
                if (_looper.IsIdle && Render() != _shown) Show(Settle());
            }
            return 0;
        }

        // Runs the app's posted work and redraws until the screen stays the same for 300 ms with nothing at work
        // (no busy indicator, no animation) or with an alert waiting for the user (bounded), so that a command's
        // async work has finished before the next line is read.
        private static string Settle()
        {
            var clock = Stopwatch.StartNew();
            string last = null;
            var stableSince = 0L;
            while (clock.ElapsedMilliseconds < 30000)
            {
                while (_looper.RunOne(0)) { }
                MainLooper.Run(_screen.UpdateShownPages);
                var (text, busy) = _screen.Render();
                busy |= Animating();
                if (text != last) { last = text; stableSince = clock.ElapsedMilliseconds; }
                else if ((!busy || _screen.CurrentAlert != null) && _looper.IsIdle && clock.ElapsedMilliseconds - stableSince >= 300) break;
                _looper.RunOne(50);
            }
            return last;
        }

        // Whether the display's frame clock is running, i.e. an animation is under way (Xamarin.Forms keeps the
        // ticker enabled while any animation has frames left).
        private static bool Animating() =>
            (bool)typeof(Ticker).GetField("_enabled", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Ticker.Default);

        private static string Render()
        {
            MainLooper.Run(_screen.UpdateShownPages);
            return _screen.Render().Text;
        }

        private static void Show(string text)
        {
            _shown = text;
            Console.WriteLine();
            Console.Write(text);
            if (!Console.IsInputRedirected) Console.Write("> ");
        }

        // One line of input; false when the app has been closed.
        private static bool Handle(string line)
        {
            var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return true;
            var command = words[0].ToLowerInvariant();
            var alert = _screen.CurrentAlert;

            if (command == "operator")
            {
                MainLooper.Run(() => Com.Opentok.Android.OperatorConsole.Handle(line.Substring(8)));
                return true;
            }
            if (command == "gps" && words.Length == 2)
            {
                CrossGeolocator.Current.IsGeolocationEnabled = words[1].ToLowerInvariant() != "off";
                Console.WriteLine("[device] location " + (CrossGeolocator.Current.IsGeolocationEnabled ? "on" : "off"));
                return true;
            }
            if (command == "gps" && words.Length == 3
                && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                && double.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
            {
                CrossGeolocator.Current.DevicePosition = new Position(latitude, longitude);
                Console.WriteLine($"[device] GPS position {latitude.ToString(CultureInfo.InvariantCulture)}, {longitude.ToString(CultureInfo.InvariantCulture)}");
                return true;
            }
            if (command == "file" && words.Length > 1)
            {
                var path = Path.GetFullPath(line.Substring(4).Trim());
                var chooser = CrossFilePicker.Current.ChooseFile;
                CrossFilePicker.Current.ChooseFile = () =>
                {
                    CrossFilePicker.Current.ChooseFile = chooser;
                    Console.WriteLine("[device] file chooser: " + path);
                    return path;
                };
                Console.WriteLine("[device] next file chosen will be " + path);
                return true;
            }
            if (command == "photo" && words.Length > 1)
            {
                var path = Path.GetFullPath(line.Substring(5).Trim());
                var camera = CrossMedia.Current.NextPhoto;
                CrossMedia.Current.NextPhoto = () =>
                {
                    CrossMedia.Current.NextPhoto = camera;
                    Console.WriteLine("[device] camera/gallery: " + path);
                    return path;
                };
                Console.WriteLine("[device] next photo will be " + path);
                return true;
            }

            if (alert != null)
            {
                if (command == "back") MainLooper.Run(() => _screen.AnswerAlert(null));
                else if (int.TryParse(line, out var number) && number >= 1 && number <= alert.Buttons.Count)
                    MainLooper.Run(() => _screen.AnswerAlert(alert.Buttons[number - 1]));
                else if (alert.Buttons.FirstOrDefault(b => string.Equals(b, line, StringComparison.OrdinalIgnoreCase)) is string button)
                    MainLooper.Run(() => _screen.AnswerAlert(button));
                else Console.WriteLine("(an alert is open: answer with one of its buttons)");
                return true;
            }

            if (_screen.PickerDialog is Picker dialog)
            {
                if (command == "back") MainLooper.Run(() => _screen.ClosePicker(-1));
                else if (command == "pick" && words.Length == 2 && int.TryParse(words[1], out var choice) && choice >= 1 && choice <= dialog.Items.Count)
                    MainLooper.Run(() => _screen.ClosePicker(choice - 1));
                else Console.WriteLine("(a picker's list is open: pick ROW, or back)");
                return true;
            }

            if (command == "back") return Back();

            if (words.Length < 2 || !int.TryParse(words[1], out var n) || n < 1 || n > _screen.Items.Count)
            {
                Console.WriteLine("(commands: tap N | type N TEXT | pick N ROW | back | gps LAT LON | gps on|off | file PATH | photo PATH)");
                return true;
            }
            var item = _screen.Items[n - 1];
            switch (command)
            {
                case "tap": MainLooper.Run(() => Tap(item)); break;
                case "type" when item.Element is InputView input:
                    if (input.IsEnabled) MainLooper.Run(() => Type(input, words.Length > 2 ? words[2] : string.Empty));
                    else Console.WriteLine("(disabled)");
                    break;
                case "pick" when item.Element is Picker picker && words.Length > 2 && int.TryParse(words[2], out var row)
                                 && row >= 1 && row <= picker.Items.Count:
                    if (picker.IsEnabled) MainLooper.Run(() => picker.SelectedIndex = row - 1);
                    else Console.WriteLine("(disabled)");
                    break;
                case "pick" when item.Element is DatePicker datePicker && words.Length > 2
                                 && DateTime.TryParse(words[2], CultureInfo.InvariantCulture, DateTimeStyles.None, out var date):
                    if (datePicker.IsEnabled) MainLooper.Run(() => datePicker.Date = date.Date);
                    else Console.WriteLine("(disabled)");
                    break;
                default: Console.WriteLine($"(cannot {command} element {n})"); break;
            }
            return true;
        }

        // A finger on the element: what Android's renderers do with the touch.
        internal static void Tap(Item item)
        {
            var element = item.Element;
            if (element is VisualElement visual && !visual.IsEnabled) { Console.WriteLine("(disabled)"); return; }
            switch (item.Kind)
            {
                case Kind.Button when element is Button button:
                    button.SendPressed(); button.SendReleased(); button.SendClicked();
                    break;
                case Kind.Button when element is ImageButton imageButton:
                    imageButton.SendPressed(); imageButton.SendReleased(); imageButton.SendClicked();
                    break;
                case Kind.Tap:
                    foreach (var tap in Screen.Taps((View)element).ToList()) tap.SendTapped((View)element);
                    break;
                case Kind.Row when item.List != null:
                    if (item.Group >= 0) item.List.NotifyRowTapped(item.Group, item.Index, item.Cell);
                    else item.List.NotifyRowTapped(item.Index, item.Cell);
                    break;
                case Kind.Row when element is View row && Screen.Taps(row).Any():
                    foreach (var tap in Screen.Taps(row).ToList()) tap.SendTapped(row);
                    break;
                case Kind.Link:
                    item.Browser.Follow(item.Link);
                    break;
                case Kind.Picker when element is Picker picker:
                    picker.Focus();
                    break;
                case Kind.Row when element is SelectableItemsView selectable:
                    if (selectable.SelectionMode != SelectionMode.None) selectable.SelectedItem = item.RowItem;
                    break;
                default:
                    Console.WriteLine("(nothing happens)");
                    break;
            }
        }

        // A finger on the field, the keyboard's typing, then its Done key (which takes the focus away).
        private static void Type(InputView input, string text)
        {
            var controller = (IElementController)input;
            controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            controller.SetValueFromRenderer(InputView.TextProperty, text);
            controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            (input as Entry)?.SendCompleted();
        }

        // The back key: the page in front may handle it; else the top modal page is closed, else the main page
        // handles it (a NavigationPage pops); if nothing does, the activity finishes and the app is gone.
        private static bool Back()
        {
            var app = Application.Current;
            var handled = false;
            MainLooper.Run(() =>
            {
                if (app.MainPage is FlyoutPage flyout && flyout.IsPresented) { flyout.IsPresented = false; handled = true; return; }
                var modal = app.MainPage?.Navigation.ModalStack.LastOrDefault();
                if (modal != null)
                {
                    if (!modal.SendBackButtonPressed()) app.MainPage.Navigation.PopModalAsync();
                    handled = true;
                }
                else handled = app.MainPage?.SendBackButtonPressed() ?? false;
            });
            if (handled) return true;
            Xamarin.Essentials.Platform.CurrentActivity?.Finish();
            Console.WriteLine("[device] the app was closed with the back key");
            return false;
        }
    }
}
