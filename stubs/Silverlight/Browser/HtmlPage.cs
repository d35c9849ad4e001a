// Stand-in for Silverlight's HTML bridge (System.Windows.Browser.HtmlPage, HtmlDocument,
// HtmlWindow, HtmlElement): there is no browser page. The host gives the page's address with
// SetPageAddress; Document.QueryString is read from it. What the program asks of the browser
// window (Navigate, Eval) is recorded in HtmlPage.Requests for the host to print and tests to read,
// and a navigation is handed to the host's Navigated hook (the host may start the page afresh).
// As in Silverlight, the bridge throws InvalidOperationException when disabled (IsEnabled false,
// e.g. out of browser).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static readonly object sync = new object();
        private static readonly List<string> requests = new List<string>();
        private static HtmlDocument document = new HtmlDocument(null);
        private static readonly HtmlWindow window = new HtmlWindow();
        private static readonly HtmlElement plugin = new HtmlElement();

        /// <summary>Host: the address of the page that hosts the plug-in (with its query string); clears Requests.</summary>
        public static void SetPageAddress(Uri address)
        {
            lock (sync)
            {
                document = new HtmlDocument(address);
                requests.Clear();
            }
        }

        /// <summary>Host/tests: what the program asked of the browser window, oldest first:
        /// "Navigate &lt;address&gt; &lt;target&gt;" and "Eval &lt;script&gt;".</summary>
        public static IList<string> Requests
        {
            get { lock (sync) return requests.ToArray(); }
        }

        /// <summary>Host: called with the address and target of each Window.Navigate (null: only recorded).</summary>
        public static Action<Uri, string> Navigated { get; set; }

        /// <summary>Whether the HTML bridge is available; the host sets false to run as out of browser.</summary>
        public static bool IsEnabled { get; set; } = true;

        public static HtmlDocument Document { get { CheckEnabled(); lock (sync) return document; } }

        public static HtmlWindow Window { get { CheckEnabled(); return window; } }

        public static HtmlElement Plugin { get { CheckEnabled(); return plugin; } }

        internal static void Record(string request)
        {
            lock (sync) requests.Add(request);
        }

        private static void CheckEnabled()
        {
            if (!IsEnabled) throw new InvalidOperationException("The DOM/scripting bridge is disabled.");
        }
    }

    public sealed class HtmlDocument
    {
        private readonly IDictionary<string, string> queryString;

        internal HtmlDocument(Uri documentUri)
        {
            DocumentUri = documentUri;
            queryString = new ReadOnlyDictionary<string, string>(ParseQuery(documentUri));
        }

        public Uri DocumentUri { get; private set; }

        /// <summary>The page address's query parameters, their values as written in the address (the program decodes them itself).</summary>
        public IDictionary<string, string> QueryString { get { return queryString; } }

        private static Dictionary<string, string> ParseQuery(Uri uri)
        {
            var result = new Dictionary<string, string>();
            if (uri == null || !uri.IsAbsoluteUri) return result;
            string query = uri.Query.TrimStart('?');
            foreach (string pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = eq >= 0 ? pair.Substring(0, eq) : pair;
                string value = eq >= 0 ? pair.Substring(eq + 1) : "";
                if (key.Length > 0 && !result.ContainsKey(key)) result.Add(key, value);
            }
            return result;
        }
    }

    public sealed class HtmlWindow
    {
        internal HtmlWindow() { }

        /// <summary>Records the navigation and hands it to the host's HtmlPage.Navigated hook.</summary>
        public void Navigate(Uri navigateToUri, string target)
        {
            if (navigateToUri == null) throw new ArgumentNullException("navigateToUri");
            HtmlPage.Record("Navigate " + navigateToUri + " " + target);
            var navigated = HtmlPage.Navigated;
            if (navigated != null) navigated(navigateToUri, target);
        }

        /// <summary>Records the script; no script runs, so the result is null.</summary>
        public object Eval(string code)
        {
            HtmlPage.Record("Eval " + code);
            return null;
        }
    }

    public sealed class HtmlElement
    {
        internal HtmlElement() { }

        /// <summary>Gives the plug-in the keyboard focus: a no-op, the host's input always reaches it.</summary>
        public void Focus() { }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct, AllowMultiple = false, Inherited = true)]
    public sealed class ScriptableTypeAttribute : Attribute { }

    public static class HttpUtility
    {
        public static string UrlDecode(string url) { return System.Net.WebUtility.UrlDecode(url); }
    }
}
