// Stand-in for Android's WebView as Xamarin.Forms' WebView renderer drives it: loads the WebView's Source (an
// URL over HTTP, an HTML source as given), raises Navigating through the WebView's controller before each load
// (a cancelled one is not loaded; each redirect is a navigation of its own) and Navigated once the page is in,
// and keeps the page as lines of text with its links and form buttons, which the screen (Screen.cs) numbers.
// Following one is a new navigation with the same events: a link is a GET of its address, a form button submits
// its form (GET or POST with the form's fields). AngleSharp parses the HTML, resolves the links and builds the
// form submission as a browser does; the requests go out here, so that redirects raise Navigating.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Xamarin.Forms;
using HttpMethod = System.Net.Http.HttpMethod;

[assembly: InternalsVisibleTo("IXREMEX.Jobs.Tests")]

namespace IXREMEX.Launcher
{
    internal sealed class Browser : IWebViewDelegate
    {
        private static readonly ConditionalWeakTable<WebView, Browser> Attached = new ConditionalWeakTable<WebView, Browser>();
        private static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        private static readonly HashSet<string> Blocks = new HashSet<string>
        {
            "address", "article", "aside", "blockquote", "dd", "div", "dl", "dt", "fieldset", "footer", "form", "h1", "h2", "h3",
            "h4", "h5", "h6", "header", "hr", "li", "main", "nav", "ol", "p", "pre", "section", "table", "tr", "ul",
        };

        private readonly WebView _view;
        private int _navigation;   // the latest one; an earlier one still under way is dropped

        public string Url { get; private set; }
        public bool Loading { get; private set; }
        /// <summary>The page's lines: texts and the links and form buttons (elements) that can be followed.</summary>
        public List<List<object>> Lines { get; private set; } = new List<List<object>>();

        /// <summary>The web view's renderer, made (and the source loaded) when the view is first on screen.</summary>
        public static Browser Of(WebView view) => Attached.GetValue(view, v => new Browser(v));

        private Browser(WebView view)
        {
            _view = view;
            // A new source, or a new Html/Url of the source (the WebView reports both as its Source changing).
            view.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == WebView.SourceProperty.PropertyName) _view.Source?.Load(this);
            };
            view.Source?.Load(this);
        }

        public void LoadUrl(string url) => Navigate(HttpMethod.Get, url, null, null);

        public async void LoadHtml(string html, string baseUrl)
        {
            var navigation = ++_navigation;
            Loading = true;
            var page = await Parse(html ?? "", baseUrl);
            if (navigation != _navigation) return;
            Url = baseUrl;
            Show(page);
            Loading = false;
            if (baseUrl != null) Navigated(baseUrl, WebNavigationResult.Success);
        }

        /// <summary>The text a link or form button shows.</summary>
        public static string Label(IElement element) =>
            Collapse(element is IHtmlInputElement input ? (string.IsNullOrEmpty(input.Value) ? "Submit" : input.Value) : element.TextContent).Trim();

        /// <summary>A finger on a link or form button.</summary>
        public void Follow(IElement element)
        {
            if (element is IHtmlAnchorElement anchor)
            {
                Navigate(HttpMethod.Get, anchor.Href, null, null);
                return;
            }
            var form = (element as IHtmlButtonElement)?.Form ?? (element as IHtmlInputElement)?.Form;
            var submission = form.GetSubmission((IHtmlElement)element);
            byte[] body = null;
            if (submission.Body != null && submission.Method == AngleSharp.Io.HttpMethod.Post)
            {
                using var copy = new MemoryStream();
                submission.Body.CopyTo(copy);
                body = copy.ToArray();
            }
            Navigate(new HttpMethod(submission.Method.ToString().ToUpperInvariant()), submission.Target.Href, body, submission.MimeType);
        }

        private async void Navigate(HttpMethod method, string url, byte[] body, string mimeType)
        {
            var navigation = ++_navigation;
            Loading = true;
            IDocument page;
            var result = WebNavigationResult.Success;
            try
            {
                HttpResponseMessage response;
                while (true)
                {
                    var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
                    ((IWebViewController)_view).SendNavigating(navigating);
                    if (navigating.Cancel || navigation != _navigation)
                    {
                        if (navigation == _navigation) Loading = false;
                        return;
                    }
                    var request = new HttpRequestMessage(method, url);
                    if (body != null)
                    {
                        request.Content = new ByteArrayContent(body);
                        request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(mimeType);
                    }
                    response = await Http.SendAsync(request);
                    if (navigation != _navigation) return;
                    if ((int)response.StatusCode / 100 != 3 || response.Headers.Location == null) break;
                    url = new Uri(new Uri(url), response.Headers.Location).ToString();
                    // 307 and 308 repeat the request; the other redirects are followed with a GET.
                    if (response.StatusCode != HttpStatusCode.TemporaryRedirect && response.StatusCode != HttpStatusCode.PermanentRedirect)
                    {
                        method = HttpMethod.Get;
                        body = null;
                    }
                }
                var type = response.Content.Headers.ContentType?.MediaType ?? "text/html";
                page = await (type == "text/html" ? Parse(await response.Content.ReadAsStringAsync(), url)
                    : type.StartsWith("text/") ? Parse("<pre>" + WebUtility.HtmlEncode(await response.Content.ReadAsStringAsync()) + "</pre>", url)
                    : Parse($"<p>({type}, {(await response.Content.ReadAsByteArrayAsync()).Length} bytes)</p>", url));
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is UriFormatException)
            {
                result = WebNavigationResult.Failure;
                page = await Parse("<p>" + WebUtility.HtmlEncode($"(the page {url} could not be loaded: {e.Message})") + "</p>", null);
            }
            if (navigation != _navigation) return;
            Url = url;
            Show(page);
            Loading = false;
            Navigated(url, result);
        }

        private void Navigated(string url, WebNavigationResult result) =>
            ((IWebViewController)_view).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, result));

        private static Task<IDocument> Parse(string html, string url) =>
            BrowsingContext.New(Configuration.Default).OpenAsync(r => r.Content(html).Address(url ?? "about:blank"));

        // The page's text in lines: a block element starts and ends a line, <br> ends one, <pre> keeps its lines;
        // links and form buttons stay elements; a form's fields show their name and value.
        private void Show(IDocument document)
        {
            var lines = new List<List<object>> { new List<object>() };
            void Break()
            {
                if (lines[lines.Count - 1].Count > 0) lines.Add(new List<object>());
            }
            void Walk(INode node, bool pre)
            {
                switch (node)
                {
                    case IText text when pre:
                        var parts = text.Data.Split('\n');
                        for (var i = 0; i < parts.Length; i++)
                        {
                            if (i > 0) Break();
                            lines[lines.Count - 1].Add(parts[i]);
                        }
                        return;
                    case IText text:
                        lines[lines.Count - 1].Add(Collapse(text.Data));
                        return;
                    case IHtmlAnchorElement anchor when anchor.HasAttribute("href"):
                    case IHtmlButtonElement button when button.Form != null && button.Type == "submit":
                    case IHtmlInputElement submit when submit.Form != null && (submit.Type == "submit" || submit.Type == "image"):
                        lines[lines.Count - 1].Add(node);
                        return;
                    case IHtmlInputElement input when input.Type != "hidden":
                        lines[lines.Count - 1].Add($" [{input.Name}: {(input.Type == "password" ? new string('*', input.Value.Length) : input.Value)}] ");
                        return;
                    case IHtmlSelectElement select:
                        lines[lines.Count - 1].Add($" [{select.Name}: {select.SelectedOptions.FirstOrDefault()?.Text}] ");
                        return;
                    case IElement br when br.LocalName == "br":
                        Break();
                        return;
                    case IElement element when element.LocalName == "script" || element.LocalName == "style" || element.LocalName == "template":
                        return;
                }
                var block = node is IElement e && Blocks.Contains(e.LocalName);
                if (block) Break();
                foreach (var child in node.ChildNodes) Walk(child, pre || node is IElement p && p.LocalName == "pre");
                if (block) Break();
            }
            Walk(document.Body, false);
            Lines = lines.Where(l => l.Any(part => !(part is string s) || s.Trim().Length > 0)).ToList();
        }

        private static string Collapse(string text) => Regex.Replace(text ?? "", @"\s+", " ");
    }
}
