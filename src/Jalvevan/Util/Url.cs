// The project's URL helper: splits a server's "host:port" for the test engine.
using System;
using System.Globalization;

namespace Jalvevan.Util {

    public static class Url {

        /// <summary>
        /// "host:port" or "[v6]:port" gives (host, port). A URL with a scheme (the custom server of the
        /// debug settings, e.g. http://host:8080/path) gives its host and its port, or the scheme's
        /// default port. Without a port (or for null) the port is 0.
        /// </summary>
        public static Pair<string, int> getUrlPort(string url) {
            if (string.IsNullOrEmpty(url)) {
                return new Pair<string, int>(string.Empty, 0);
            }
            url = url.Trim();
            Uri uri;
            if (url.Contains("://") && Uri.TryCreate(url, UriKind.Absolute, out uri)) {
                return new Pair<string, int>(uri.Host.Trim('[', ']'), Math.Max(uri.Port, 0));
            }
            int slash = url.IndexOf('/');
            string hostPort = slash < 0 ? url : url.Substring(0, slash);
            int colon = hostPort.LastIndexOf(':');
            int port;
            // A second colon without brackets is a bare IPv6 address, not a port.
            bool hasPort = colon > 0 && (hostPort.IndexOf(':') == colon || hostPort[colon - 1] == ']');
            if (hasPort && int.TryParse(hostPort.Substring(colon + 1), NumberStyles.None, CultureInfo.InvariantCulture, out port)) {
                return new Pair<string, int>(hostPort.Substring(0, colon).Trim('[', ']'), port);
            }
            return new Pair<string, int>(hostPort.Trim('[', ']'), 0);
        }
    }
}
