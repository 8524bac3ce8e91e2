// Stand-in for the device's screen: what Android's renderers would draw for the app's current page, as text.
// The shown page is the top of the modal stack, else Application.Current.MainPage, down through its current
// page (NavigationPage, TabbedPage, FlyoutPage's Detail or open Flyout). Labels, entries, pickers, buttons,
// tappable views (TapGestureRecognizer) and list rows are numbered for the touch commands. Shown pages get
// IsPlatformEnabled and Appearing/Disappearing as the platform gives them. DisplayAlert and DisplayActionSheet
// (sent by Xamarin.Forms through MessagingCenter) are shown over the page until answered. A web view shows its
// page (Browser.cs) with the links and form buttons numbered; a picker the app focuses, shown or hidden, opens
// its list of rows over the page, as Android's picker dialog, until a row is picked or back closes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using IElement = AngleSharp.Dom.IElement;
using MediaManager;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace IXREMEX.Launcher
{
    internal enum Kind { Label, Input, Picker, Button, Tap, Row, Link }

    internal sealed class Item
    {
        public Kind Kind;
        public Element Element;
        public ListView List;
        public int Group = -1, Index;
        public Cell Cell;
        public object RowItem;
        public string Text;
        public Browser Browser;
        public IElement Link;
    }

    internal sealed class Alert
    {
        public string Title, Message;
        public List<string> Buttons = new List<string>();
        public Action<string> Answer;   // button text, or null for the back key
    }

    internal sealed class Screen
    {
        /// <summary>
        /// Each data object gets one row view, built from the item template on first sight and kept
        /// for as long as that object lives. Android's CollectionView instead recycles row views as
        /// the list scrolls.
        /// </summary>
        private readonly ConditionalWeakTable<object, View> _collectionRows = new ConditionalWeakTable<object, View>();
        private readonly List<Alert> _alerts = new List<Alert>();
        private readonly ConditionalWeakTable<Picker, object> _pickers = new ConditionalWeakTable<Picker, object>();
        private List<Page> _shown = new List<Page>();
        private StringBuilder _text;
        private bool _busy;

        public List<Item> Items { get; private set; } = new List<Item>();
        /// <summary>The picker whose list of rows is open.</summary>
        public Picker PickerDialog { get; private set; }

        public Screen()
        {
            // Page.DisplayAlert / DisplayActionSheet send these once the page's platform is enabled.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) =>
            {
                var alert = new Alert { Title = args.Title, Message = args.Message };
                if (args.Accept != null) alert.Buttons.Add(args.Accept);
                if (args.Cancel != null) alert.Buttons.Add(args.Cancel);
                alert.Answer = text => args.SetResult(text != null && text == args.Accept);
                lock (_alerts) _alerts.Add(alert);
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) =>
            {
                var alert = new Alert { Title = args.Title };
                if (args.Destruction != null) alert.Buttons.Add(args.Destruction);
                alert.Buttons.AddRange(args.Buttons ?? Enumerable.Empty<string>());
                if (args.Cancel != null) alert.Buttons.Add(args.Cancel);
                alert.Answer = text => args.SetResult(text ?? args.Cancel);
                lock (_alerts) _alerts.Add(alert);
            });
        }

        public Alert CurrentAlert
        {
            get { lock (_alerts) return _alerts.FirstOrDefault(); }
        }

        public void AnswerAlert(string button)
        {
            Alert alert;
            lock (_alerts) { alert = _alerts.FirstOrDefault(); if (alert != null) _alerts.RemoveAt(0); }
            alert?.Answer(button);
        }

        // A row of the open picker list (0-based), or -1 for the back key: the list closes and the picker loses
        // the focus.
        public void ClosePicker(int row)
        {
            var picker = PickerDialog;
            PickerDialog = null;
            if (picker == null) return;
            if (row >= 0) picker.SelectedIndex = row;
            ((IElementController)picker).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        }

        // The page chain from the shown root (top modal or main page) down to the page in front.
        public static List<Page> ShownPages()
        {
            var chain = new List<Page>();
            var app = Application.Current;
            var page = app?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? app?.MainPage;
            while (page != null)
            {
                chain.Add(page);
                if (page is FlyoutPage flyout) page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                else page = (page as IPageContainer<Page>)?.CurrentPage;
            }
            return chain;
        }

        // What the platform does for pages coming on and off screen.
        public void UpdateShownPages()
        {
            var now = ShownPages();
            foreach (var page in Enumerable.Reverse(_shown).Where(p => !now.Contains(p)).ToList())
                page.SendDisappearing();
            foreach (var page in now)
            {
                page.IsPlatformEnabled = true;
                Xamarin.Forms.Platform.Android.Platform.PageShown(page);
                if (!_shown.Contains(page)) page.SendAppearing();
                if (page is ContentPage content) Attach(content.Content);
            }
            _shown = now;
        }

        // The renderers of the page's web views and pickers, shown or hidden: a web view loads its source, a
        // picker opens its list when the app focuses it.
        private void Attach(Element element)
        {
            if (element is WebView web) Browser.Of(web);
            if (element is Picker picker)
                _pickers.GetValue(picker, p =>
                {
                    p.FocusChangeRequested += (sender, args) =>
                    {
                        ((IElementController)p).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, args.Focus);
                        if (args.Focus) PickerDialog = p;
                        else if (PickerDialog == p) PickerDialog = null;
                        args.Result = true;
                    };
                    return p;
                });
            foreach (var child in Children(element).Where(c => c != null)) Attach(child);
        }

        // Draws the shown page; returns its text and whether it shows work in progress.
        public (string Text, bool Busy) Render()
        {
            _text = new StringBuilder();
            _busy = false;
            var items = new List<Item>();
            var chain = ShownPages();
            var page = chain.LastOrDefault();
            if (page == null)
                return ("(no page)", false);
            var title = chain.Select(p => p.Title).LastOrDefault(t => !string.IsNullOrEmpty(t));
            _text.AppendLine($"=== {title ?? "(no title)"} [{page.GetType().Name}] ===");
            if (page.IsBusy) _busy = true;
            if (page is ContentPage content) Walk(content.Content, 0, false, items);
            if (PickerDialog is Picker dialog)
            {
                _text.AppendLine($"+--- {dialog.Title} ---");
                _text.AppendLine("| " + string.Join("   ", dialog.Items.Select((text, i) => $"{i + 1}) {text}")));
                _text.AppendLine("+--- choose with pick ROW, or back");
            }
            var alert = CurrentAlert;
            if (alert != null)
            {
                _text.AppendLine($"+--- {alert.Title} ---");
                if (!string.IsNullOrEmpty(alert.Message)) _text.AppendLine("| " + alert.Message.Replace("\n", "\n| "));
                _text.AppendLine("| " + string.Join("   ", alert.Buttons.Select((b, i) => $"[{i + 1}] {b}")));
                _text.AppendLine("+--- answer with the button's number or text");
            }
            Items = items;
            return (_text.ToString(), _busy);
        }

        private void Walk(Element element, int depth, bool folded, List<Item> items)
        {
            if (element == null || element is VisualElement visual && !visual.IsVisible) return;
            var indent = new string(' ', 2 + depth * 3);
            var disabled = element is VisualElement v && !v.IsEnabled ? " (disabled)" : "";

            if (element is View tappable && !(element is Button) && Taps(tappable).Any())
            {
                Add(items, Kind.Tap, element, indent, "tap " + Summary(tappable, true) + disabled);
                folded = true;
                depth++;
                indent += "   ";
            }
            switch (element)
            {
                // A view with a renderer that gives a native Android view shows only the content
                // descriptions or type names of that view's leaf views. Its Forms children are not
                // walked and get no numbers.
                case VisualElement rendered when Xamarin.Forms.Platform.Android.Platform.GetRenderer(rendered)?.View is Android.Views.View native:
                    Native(native, indent);
                    return;
                case Label label:
                    if (!folded) Add(items, Kind.Label, label, indent, "label \"" + Text(label) + "\"");
                    return;
                case Image image:
                    if (!folded) _text.AppendLine(indent + "   image " + Source(image.Source));
                    return;
                case ImageButton imageButton:
                    Add(items, Kind.Button, imageButton, indent, "image button " + Source(imageButton.Source) + disabled);
                    return;
                case Button button:
                    Add(items, Kind.Button, button, indent, $"button \"{button.Text}\" ({Hex(button.BackgroundColor)} on {Hex(button.TextColor)})" + disabled);
                    return;
                case Entry entry:
                    Add(items, Kind.Input, entry, indent, "entry " + Input(entry.Text, entry.Placeholder, entry.IsPassword) + disabled);
                    return;
                case Editor editor:
                    Add(items, Kind.Input, editor, indent, "editor " + Input(editor.Text, editor.Placeholder, false) + disabled);
                    return;
                case Picker picker:
                    var choices = picker.Items.Select((text, i) => $"{i + 1}) {text}");
                    Add(items, Kind.Picker, picker, indent, $"picker {picker.Title}: \"{picker.SelectedItem}\"" + disabled);
                    _text.AppendLine(indent + "     rows: " + string.Join("  ", choices));
                    return;
                case DatePicker datePicker:
                    Add(items, Kind.Picker, datePicker, indent, "date " + datePicker.Date.ToString(datePicker.Format ?? "d") + disabled);
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning) { _busy = true; _text.AppendLine(indent + "   (working...)"); }
                    return;
                case WebView web:
                    var browser = Browser.Of(web);
                    _busy |= browser.Loading;
                    _text.AppendLine($"{indent}   web page {browser.Url ?? "(html)"}{(browser.Loading ? " (loading...)" : "")}");
                    foreach (var line in browser.Lines)
                    {
                        var shown = string.Concat(line.Select(part => part is IElement link ? $" [{AddLink(items, browser, link)} {Browser.Label(link)}] " : part));
                        _text.AppendLine($"{indent}   | {string.Join(" ", shown.Split(' ', StringSplitOptions.RemoveEmptyEntries))}");
                    }
                    return;
                case MediaManager.Forms.VideoView video:
                    _text.AppendLine($"{indent}   video {video.Source} [{CrossMediaManager.Current.State}]");
                    return;
                case ListView list:
                    WalkList(list, depth, items);
                    return;
                case ItemsView itemsView:
                    WalkItems(itemsView, depth, items);
                    return;
            }
            var children = Children(element).ToList();
            if (element is Layout && BindableLayout.GetItemsSource(element) != null)
            {
                foreach (var row in children.OfType<View>().Where(c => c.IsVisible))
                {
                    Add(items, Kind.Row, row, indent, "row " + Summary(row, true));
                    foreach (var child in Children(row)) Walk(child, depth + 1, true, items);
                }
                return;
            }
            foreach (var child in children)
                Walk(child, depth, folded, items);
        }

        // What a custom renderer's native view shows (its views' descriptions).
        private void Native(Android.Views.View view, string indent)
        {
            if (view is Android.Views.ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++) Native(group.GetChildAt(i), indent);
            else _text.AppendLine(indent + "   " + (view.ContentDescription ?? view.GetType().Name));
        }

        private void WalkList(ListView list, int depth, List<Item> items)
        {
            var indent = new string(' ', 2 + depth * 3);
            if (list.Header is View header) Walk(header, depth, false, items);
            var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            // Every row is drawn and numbered, with no scrolling. On Android a ListView creates
            // and takes touches only for the rows in its visible area.
            if (list.IsGroupingEnabled)
            {
                for (var g = 0; g < templated.Count; g++)
                {
                    var group = templated.GetGroup(g);
                    _text.AppendLine(indent + "   group " + CellSummary(group.HeaderContent));
                    for (var i = 0; i < group.Count; i++)
                        AddRow(list, g, i, group[i], depth, items);
                }
            }
            else
            {
                for (var i = 0; i < templated.Count; i++)
                    AddRow(list, -1, i, templated[i], depth, items);
            }
            if (list.Footer is View footer) Walk(footer, depth, false, items);
        }

        private void AddRow(ListView list, int group, int index, Cell cell, int depth, List<Item> items)
        {
            var item = Add(items, Kind.Row, list, new string(' ', 2 + depth * 3), "row " + CellSummary(cell) + (list.IsEnabled ? "" : " (disabled)"));
            item.List = list; item.Group = group; item.Index = index; item.Cell = cell;
            if (cell is ViewCell viewCell) Walk(viewCell.View, depth + 1, true, items);
        }

        private void WalkItems(ItemsView itemsView, int depth, List<Item> items)
        {
            var index = 0;
            // As with ListView, every item of ItemsSource becomes a numbered row, however long the
            // source is, and nothing is virtualized.
            foreach (var data in itemsView.ItemsSource ?? Enumerable.Empty<object>())
            {
                var row = _collectionRows.GetValue(data, d =>
                {
                    var template = itemsView.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(d, itemsView) : itemsView.ItemTemplate;
                    var view = template?.CreateContent() as View ?? new Label { Text = d?.ToString() };
                    view.BindingContext = d;
                    view.Parent = itemsView;
                    return view;
                });
                var item = Add(items, Kind.Row, itemsView, new string(' ', 2 + depth * 3), "row " + Summary(row, true));
                item.Index = index++; item.RowItem = data;
                foreach (var child in Children(row)) Walk(child, depth + 1, true, items);
            }
        }

        private Item Add(List<Item> items, Kind kind, Element element, string indent, string text)
        {
            var item = new Item { Kind = kind, Element = element, Text = text };
            items.Add(item);
            _text.AppendLine($"{indent}{items.Count,2}. {text}");
            return item;
        }

        // A link or form button of a web page, numbered in its line of text.
        private static int AddLink(List<Item> items, Browser browser, IElement link)
        {
            items.Add(new Item { Kind = Kind.Link, Browser = browser, Link = link, Text = Browser.Label(link) });
            return items.Count;
        }

        // The texts and images a view shows, without those of the tappable views and buttons inside it.
        private static string Summary(Element element, bool includeSelf)
        {
            var parts = new List<string>();
            void Collect(Element e, bool top)
            {
                if (e == null || e is VisualElement ve && !ve.IsVisible) return;
                if (!top && (e is Button || e is ImageButton || e is View view && Taps(view).Any())) return;
                if (e is Label label) parts.Add("\"" + Text(label) + "\"");
                else if (e is Image image) parts.Add("[image " + Source(image.Source) + "]");
                else if (e is Entry) parts.Add("[entry]");
                foreach (var child in Children(e)) Collect(child, false);
            }
            Collect(element, includeSelf);
            var text = string.Join(" ", parts);
            return text.Length == 0 ? "(" + element.GetType().Name + ")" : text.Length > 110 ? text.Substring(0, 107) + "..." : text;
        }

        private static string CellSummary(Cell cell)
        {
            switch (cell)
            {
                case ViewCell viewCell: return Summary(viewCell.View, false);
                case TextCell textCell: return $"\"{textCell.Text}\" \"{textCell.Detail}\"";
                default: return cell?.BindingContext?.ToString() ?? "(empty)";
            }
        }

        public static IEnumerable<Element> Children(Element element)
        {
            switch (element)
            {
                case ScrollView scroll: return new Element[] { scroll.Content };
                case ContentView contentView: return new Element[] { contentView.Content };
                case Layout layout: return ((ILayoutController)layout).Children.ToList();
                default: return Enumerable.Empty<Element>();
            }
        }

        /// <summary>
        /// Only single-tap recognizers count here. A view that has only a NumberOfTapsRequired = 2
        /// recognizer is not tappable in this stub, while Android's renderers fire such recognizers
        /// on a double tap.
        /// </summary>
        public static IEnumerable<TapGestureRecognizer> Taps(View view) =>
            view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(t => t.NumberOfTapsRequired == 1);

        private static string Text(Label label) =>
            (label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text)?.Replace("\n", " ");

        private static string Input(string text, string placeholder, bool password) =>
            string.IsNullOrEmpty(text) ? (string.IsNullOrEmpty(placeholder) ? "\"\"" : $"[{placeholder}]") : "\"" + (password ? new string('*', text.Length) : text) + "\"";

        private static string Source(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file: return string.IsNullOrEmpty(file.File) ? "(empty file name)" : file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                case StreamImageSource _: return "(image data)";
                default: return "(none)";
            }
        }

        private static string Hex(Color color) =>
            color.IsDefault ? "default" : $"#{(int)Math.Round(color.R * 255):X2}{(int)Math.Round(color.G * 255):X2}{(int)Math.Round(color.B * 255):X2}";
    }
}
