// Stands in for the config server, the result-upload server and the test server, all on 127.0.0.1:
// HTTP GET /api/windows/config.php (settings XML), POST /upload (encoded results), and per test port
// a TCP line protocol (PING, GET, PUT, WHOAMI, QUIT) plus a UDP echo.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace Jalvevan.StandIn
{
    public class StandInServerOptions
    {
        public int HttpPort;                 // 0 = a free port
        public int[] TestPorts = new int[0]; // one test server each; an entry of 0 = a free port
        public int[] RefusedPorts = new int[0]; // listed as servers too, but nothing listens there (a failing server)
        public long BytesPerSecond = 6250000; // each connection's GET and PUT move at most this fast, like a real line
        public string DataDir;               // null = a new temp folder
        public string Message = "";
        public double Lat = 51.5074;
        public double Lon = -0.1278;
        public string Isp = "Loopback ISP";
        public TextWriter Log;               // null = standard output
    }

    public class StandInServer : IDisposable
    {
        static readonly IPAddress Loopback = IPAddress.Loopback;
        readonly StandInServerOptions options;
        readonly List<string> uploads = new List<string>();
        readonly List<TcpListener> tcpListeners = new List<TcpListener>();
        readonly List<UdpClient> udpClients = new List<UdpClient>();
        readonly ConcurrentDictionary<TcpClient, bool> clients = new ConcurrentDictionary<TcpClient, bool>();
        HttpListener http;
        volatile bool stopped;
        int uploadCount;

        public StandInServer(StandInServerOptions options)
        {
            this.options = options ?? new StandInServerOptions();
        }

        public int HttpPort { get; private set; }
        public int[] TestPorts { get; private set; }
        public string DataDir { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + HttpPort; } }

        /// <summary>The decoded JSON text of each accepted upload, in arrival order (a copy).</summary>
        public List<string> Uploads { get { lock (uploads) return new List<string>(uploads); } }

        public void Start()
        {
            DataDir = options.DataDir ?? Path.Combine(Path.GetTempPath(), "standin-server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            TestPorts = new int[options.TestPorts.Length];
            try
            {
                StartHttp(options.HttpPort);
                for (int i = 0; i < TestPorts.Length; i++)
                {
                    TestPorts[i] = StartTestPort(options.TestPorts[i]);
                }
            }
            catch (Exception)
            {
                Stop();
                throw;
            }
        }

        public void Stop()
        {
            if (stopped) return;
            stopped = true;
            try { if (http != null) http.Close(); } catch (Exception) { }
            foreach (TcpListener l in tcpListeners) l.Stop();
            foreach (UdpClient u in udpClients) u.Close();
            foreach (TcpClient c in clients.Keys) c.Close();
        }

        public void Dispose()
        {
            Stop();
        }

        void Log(string line)
        {
            TextWriter w = options.Log ?? Console.Out;
            lock (w) { w.WriteLine(line); w.Flush(); }
        }

        // ---- HTTP ----

        void StartHttp(int port)
        {
            for (int attempt = 0; ; attempt++)
            {
                int p = port;
                if (p == 0)
                {
                    TcpListener probe = new TcpListener(Loopback, 0);
                    probe.Start();
                    p = ((IPEndPoint)probe.LocalEndpoint).Port;
                    probe.Stop();
                }
                HttpListener listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException)
                {
                    listener.Close();
                    if (port != 0 || attempt >= 20) throw;
                    continue;
                }
                http = listener;
                HttpPort = p;
                Task.Run(HttpLoop);
                return;
            }
        }

        async Task HttpLoop()
        {
            while (!stopped)
            {
                HttpListenerContext ctx;
                try { ctx = await http.GetContextAsync(); }
                catch (Exception) { if (stopped) return; continue; }
                _ = Task.Run(() => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string body;
            string type = "text/plain; charset=utf-8";
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                if (ctx.Request.HttpMethod == "GET" && path == "/api/windows/config.php")
                {
                    body = ConfigXml(ctx.Request.RemoteEndPoint.Address.ToString());
                    type = "text/xml; charset=utf-8";
                }
                else if (ctx.Request.HttpMethod == "POST" && path == "/upload")
                {
                    byte[] payload;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ctx.Request.InputStream.CopyTo(ms);
                        payload = ms.ToArray();
                    }
                    string error = AcceptUpload(ctx.Request.Headers["X-Cache-Id"], payload);
                    status = error == null ? 200 : 400;
                    body = error ?? "OK";
                }
                else
                {
                    status = 404;
                    body = "Not found";
                }
            }
            catch (Exception e)
            {
                status = 500;
                body = e.Message;
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        static string F(double d)
        {
            return d.ToString("0.####", CultureInfo.InvariantCulture);
        }

        /// <summary>The settings document, element and attribute names as the settings classes read them.</summary>
        public string ConfigXml(string clientIp)
        {
            XElement servers = new XElement("servers");
            int[] ports = TestPorts.Concat(options.RefusedPorts).ToArray();
            for (int i = 0; i < ports.Length; i++)
            {
                string host = "127.0.0.1:" + ports[i];
                servers.Add(new XElement("server",
                    new XAttribute("url", "http://" + host + "/"),
                    new XAttribute("lat", F(options.Lat + 0.1 * (i + 1))),
                    new XAttribute("lon", F(options.Lon + 0.2 * (i + 1))),
                    new XAttribute("name", "Loopback " + (i + 1)),
                    new XAttribute("sponsor", "Stand-in Sponsor " + (i + 1)),
                    new XAttribute("id", (4001 + i).ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("host", host)));
            }
            XElement config = new XElement("config",
                Attrs("proId=101 noqc=true downloadThreadCount=2 uploadThreadCount=2 latencySampleCount=5 " +
                      "selectServerlatencySampleCount=5 primefirst=3 primenext=0 primecap=5 uploadBatchSize=2000000 " +
                      "delayDownloadNoBytesUpdate=0.00 delayUploadNoBytesUpdate=0.01 downloadDuration=3 uploadDuration=3 " +
                      "uploadMaxBytesPerConnection=50000000 downloadMaxBytesPerConnection=50000000 latencyAlgorithm=1 " +
                      "useMonotonicClock=true enableThroughputStats=false throughputMinUpdateFrequency=100 usePo3x=false " +
                      "euPrivacyRemindFrequency=30 enableServerUploadMeasurement=false"),
                new XElement("dynamic",
                    Attrs("femaPeriod=3 semaPeriod=10 stopCount=5 stopDelta=2 endStopEnabled=false endReportEnabled=true " +
                          "loggingEnabled=false stopUseAverage=false enableDownloadConnScaling=false " +
                          "downloadConnScalingWindowSize=65536 downloadMaxConnections=2 downloadConnScalingMinLatency=0 " +
                          "downloadConnScalingMinBandwidth=0 enableUploadConnScaling=false uploadConnScalingWindowSize=65536 " +
                          "uploadMaxConnections=2 uploadConnScalingMinLatency=0 uploadConnScalingMinBandwidth=0")));
            XElement root = new XElement("settings",
                new XElement("client",
                    new XAttribute("ip", clientIp),
                    new XAttribute("lat", F(options.Lat)),
                    new XAttribute("lon", F(options.Lon)),
                    new XAttribute("isp", options.Isp ?? ""),
                    new XAttribute("ispId", "1"),
                    new XAttribute("msg", options.Message ?? "")),
                config,
                servers,
                new XElement("traceroute"),
                new XElement("packetLoss", Attrs("enabled=true sampleCount=50 delayMS=10")),
                new XElement("resultUpload", new XAttribute("endpoint", BaseUrl + "/upload")));
            return new XDeclaration("1.0", "UTF-8", null) + "\n" + root.ToString();
        }

        static IEnumerable<XAttribute> Attrs(string pairs)
        {
            return pairs.Split(' ').Select(p => p.Split('=')).Select(kv => new XAttribute(kv[0], kv[1]));
        }

        /// <summary>Decodes, stores and logs one upload; returns null, or the reason it was refused.</summary>
        string AcceptUpload(string cacheId, byte[] payload)
        {
            string json;
            JToken token;
            try
            {
                if (string.IsNullOrEmpty(cacheId)) return "missing X-Cache-Id header";
                if (cacheId.Length % 2 != 0) return "X-Cache-Id has an odd number of hex digits";
                byte[] seed = new byte[cacheId.Length / 2];
                for (int i = 0; i < seed.Length; i++)
                {
                    seed[i] = byte.Parse(cacheId.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                byte[] data = Convert.FromBase64String(Encoding.UTF8.GetString(payload).Trim());
                // Replays the running XOR: e[i] = e[i-1] ^ seed[i] (while seed lasts) ^ plain[i].
                byte previous = 0;
                for (int i = 0; i < data.Length; i++)
                {
                    byte encoded = data[i];
                    data[i] = (byte)(encoded ^ previous ^ (i < seed.Length ? seed[i] : 0));
                    previous = encoded;
                }
                using (GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                using (StreamReader reader = new StreamReader(gz, Encoding.UTF8))
                {
                    json = reader.ReadToEnd();
                }
                token = JToken.Parse(json);
            }
            catch (Exception e)
            {
                return "cannot decode payload: " + e.Message;
            }

            lock (uploads)
            {
                string file;
                do
                {
                    file = Path.Combine(DataDir, "upload-" + (++uploadCount) + ".json");
                } while (File.Exists(file));
                File.WriteAllText(file, json);
                uploads.Add(json);
            }
            foreach (JObject result in (token is JArray ? token.Children() : new[] { token }.AsEnumerable()).OfType<JObject>())
            {
                JToken up = result["upload"];
                string primary = up == null ? null : (string)up["primary"] ?? "client";
                Log(string.Format("upload {0} download={1} upload={2}", (string)result["guid"],
                    Speed(result["download"]), Speed(up == null ? null : up[primary])));
            }
            return null;
        }

        static string Speed(JToken section)
        {
            if (section == null || section.Type != JTokenType.Object) return "-";
            if (section["error"] != null) return "error";
            return section["speed"] == null ? "-" : section["speed"].ToString();
        }

        // ---- test ports ----

        int StartTestPort(int port)
        {
            for (int attempt = 0; ; attempt++)
            {
                TcpListener tcp = new TcpListener(Loopback, port);
                tcp.Start(128);
                int p = ((IPEndPoint)tcp.LocalEndpoint).Port;
                UdpClient udp;
                try
                {
                    udp = new UdpClient(new IPEndPoint(Loopback, p));
                }
                catch (SocketException)
                {
                    tcp.Stop();
                    if (port != 0 || attempt >= 20) throw;
                    continue;
                }
                tcpListeners.Add(tcp);
                udpClients.Add(udp);
                Task.Run(() => AcceptLoop(tcp));
                Task.Run(() => EchoLoop(udp));
                return p;
            }
        }

        async Task EchoLoop(UdpClient udp)
        {
            while (!stopped)
            {
                try
                {
                    UdpReceiveResult r = await udp.ReceiveAsync();
                    await udp.SendAsync(r.Buffer, r.Buffer.Length, r.RemoteEndPoint);
                }
                catch (ObjectDisposedException) { return; }
                catch (Exception) { if (stopped) return; }
            }
        }

        async Task AcceptLoop(TcpListener tcp)
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = await tcp.AcceptTcpClientAsync(); }
                catch (Exception) { if (stopped) return; continue; }
                _ = Task.Run(() => Serve(client));
            }
        }

        // Sleeps until moving this many bytes since the watch started is within BytesPerSecond.
        void Pace(Stopwatch watch, long bytes)
        {
            long ahead = bytes * 1000 / options.BytesPerSecond - watch.ElapsedMilliseconds;
            if (ahead > 0) Thread.Sleep((int)ahead);
        }

        void Serve(TcpClient client)
        {
            clients[client] = true;
            try
            {
                client.NoDelay = true;
                string peer = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                // Reads are buffered; writes go straight to the socket (a BufferedStream cannot switch
                // from reading to writing on a stream that does not seek).
                NetworkStream stream = client.GetStream();
                Stream input = new BufferedStream(stream, 65536);
                byte[] buffer = new byte[65536];
                string line;
                while (!stopped && (line = ReadLine(input)) != null)
                {
                    string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    string command = parts.Length > 0 ? parts[0] : "";
                    string arg = parts.Length > 1 ? parts[1].Trim() : "";
                    long n;
                    if (command == "PING")
                    {
                        Reply(stream, "PONG " + arg);
                    }
                    else if (command == "GET" && long.TryParse(arg, NumberStyles.None, CultureInfo.InvariantCulture, out n))
                    {
                        Stopwatch watch = Stopwatch.StartNew();
                        for (long sent = 0; sent < n; )
                        {
                            int chunk = (int)Math.Min(n - sent, buffer.Length);
                            stream.Write(buffer, 0, chunk);
                            sent += chunk;
                            Pace(watch, sent);
                        }
                        stream.Flush();
                    }
                    else if (command == "PUT" && long.TryParse(arg, NumberStyles.None, CultureInfo.InvariantCulture, out n))
                    {
                        Stopwatch watch = Stopwatch.StartNew();
                        long left = n;
                        while (left > 0)
                        {
                            int read = input.Read(buffer, 0, (int)Math.Min(left, buffer.Length));
                            if (read <= 0) return;
                            left -= read;
                            Pace(watch, n - left);
                        }
                        long micros = watch.ElapsedTicks * 1000000L / Stopwatch.Frequency;
                        Reply(stream, "OK " + n + " " + micros);
                    }
                    else if (command == "WHOAMI")
                    {
                        Reply(stream, "YOU " + peer);
                    }
                    else if (command == "QUIT")
                    {
                        return;
                    }
                    else
                    {
                        Reply(stream, "ERR");
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                bool ignored;
                clients.TryRemove(client, out ignored);
                client.Close();
            }
        }

        static void Reply(Stream stream, string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>One line without its "\n" or "\r\n"; null at the end of the stream.</summary>
        static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == '\n') return sb.ToString().TrimEnd('\r');
                if (sb.Length > 4096) throw new IOException("line too long");
                sb.Append((char)b);
            }
            return sb.Length > 0 ? sb.ToString() : null;
        }
    }
}
