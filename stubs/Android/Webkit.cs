// Stand-in of Android.Webkit (Mono.Android): a WebView that keeps what it was asked to load and tells its client when a page is done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
    public interface IValueCallback : IJavaObject
    {
    }

    public class WebChromeClient : Java.Lang.Object
    {
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public enum LayoutAlgorithm
        {
            SingleColumn = 1,
        }

        public bool JavaScriptEnabled { get; set; }

        public bool DomStorageEnabled { get; set; }

        public void SetAppCacheEnabled(bool flag)
        {
        }

        /// <summary>
        /// The algorithm is ignored here, while Android applies it to the page layout.
        /// </summary>
        public void SetLayoutAlgorithm(LayoutAlgorithm l)
        {
        }
    }

    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        internal WebViewClient Client { get; private set; }

        internal WebChromeClient ChromeClient { get; private set; }

        // The last url or data loaded, and the scripts run on it (recorded, not run).
        public string Url { get; private set; }

        internal string Data { get; private set; }

        public readonly List<string> Scripts = new List<string>();

        public void SetWebViewClient(WebViewClient client)
        {
            Client = client;
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
            ChromeClient = client;
        }

        static readonly HttpClient http = new HttpClient();

        // The HTTP status and <title> of the last page fetched.
        internal int Status { get; private set; }

        internal string PageTitle { get; private set; }

        // Fetches the page (redirects followed), then OnPageFinished gets the final url; "javascript:" urls are recorded as scripts.
        public void LoadUrl(string url)
        {
            // Android runs a javascript: url in the current page; this stub only stores the text
            // after the eleven-character prefix in Scripts.
            if (url.StartsWith("javascript:", StringComparison.Ordinal))
            {
                Scripts.Add(url.Substring(11));
                return;
            }
            Url = url;
            Data = PageTitle = null;
            Status = 0;
            int generation = Loop.Generation;
            Loop.Pending(1, generation);
            Task.Run(async () =>
            {
                string final = url, title = null;
                int status;
                try
                {
                    using (HttpResponseMessage response = await http.GetAsync(url))
                    {
                        final = response.RequestMessage.RequestUri.ToString();
                        status = (int)response.StatusCode;
                        Match match = Regex.Match(await response.Content.ReadAsStringAsync(), "<title>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        title = match.Success ? System.Net.WebUtility.HtmlDecode(match.Groups[1].Value.Trim()) : null;
                    }
                }
                catch (Exception)
                {
                    status = -1;
                }
                Loop.Post(() =>
                {
                    Url = final;
                    Status = status;
                    PageTitle = title;
                    Client?.OnPageFinished(this, final);
                }, 0, generation);
                Loop.Pending(-1, generation);
            });
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            // mimeType, encoding and historyUrl are ignored here, and the data is kept, not
            // rendered, unlike Android.
            Url = baseUrl;
            Data = data;
            Loop.Post(() => Client?.OnPageFinished(this, baseUrl));
        }

        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            // The script is only recorded: it never runs and resultCallback is never called,
            // unlike Android, which passes the result to the callback.
            Scripts.Add(script);
        }
    }
}
