// Stands in for the Unity engine's WWW: real HTTP (GET, POST with headers) through one shared HttpClient, and file:// reads; Dispose aborts a request still running.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool done;
        byte[] bytes = new byte[0];

        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public string error { get; private set; }
        public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();
        public bool isDone { get { return done; } }

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            Task.Run(() => Fetch(url, postData, headers));
        }

        async Task Fetch(string address, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                Uri uri = MapHost(new Uri(address));
                if (uri.IsFile)
                {
                    bytes = File.ReadAllBytes(uri.LocalPath);
                    return;
                }
                HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase) && request.Content != null)
                        {
                            request.Content.Headers.Remove("Content-Type");
                            request.Content.Headers.TryAddWithoutValidation("Content-Type", h.Value);
                        }
                        else
                        {
                            request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                }
                using (HttpResponseMessage response = await client.SendAsync(request, cancel.Token))
                {
                    responseHeaders["STATUS"] = "HTTP/" + response.Version.ToString(2) + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    bytes = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                Exception cause = e.InnerException ?? e;
                error = string.IsNullOrEmpty(cause.Message) ? e.GetType().Name : cause.Message;
            }
            finally
            {
                done = true;
            }
        }

        // STANDIN_HOSTS ("name=http://127.0.0.1:port,...") sends a request for http(s)://name/... to that base instead.
        static Uri MapHost(Uri uri)
        {
            // Unity's WWW has no such redirection and always requests the URL as given; this stub
            // does the same only while STANDIN_HOSTS is unset or empty, or for a file URI.
            string hosts = Environment.GetEnvironmentVariable("STANDIN_HOSTS");
            if (string.IsNullOrEmpty(hosts) || uri.IsFile) return uri;
            foreach (string pair in hosts.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0 || !string.Equals(pair.Substring(0, eq), uri.Host, StringComparison.OrdinalIgnoreCase)) continue;
                Uri target = new Uri(pair.Substring(eq + 1));
                return new UriBuilder(uri) { Scheme = target.Scheme, Host = target.Host, Port = target.Port }.Uri;
            }
            return uri;
        }

        public void Dispose()
        {
            cancel.Cancel();
        }

        public static string EscapeURL(string s)
        {
            return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+");
        }
    }
}
