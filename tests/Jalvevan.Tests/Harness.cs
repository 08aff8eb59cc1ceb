// Shared test harness: a clean engine, data folder and project state for every test, and small waits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Assets.Jalvevan.UI.Animation;
using Jalvevan;
using Jalvevan.Analytics;
using Jalvevan.StandIn;
using Jalvevan.Util;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalvevan.Tests
{
    /// <summary>
    /// Base class of the tests: the constructor and Dispose both call Reset, so each test starts on an
    /// empty scene with a fresh STANDIN_DATA folder, and servers it started are stopped.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly string Root = Path.Combine(Path.GetTempPath(), "jalvevan-tests");
        // NavigationManager's two events as first initialised (each an empty handler), restored by Reset.
        static readonly object transitionEvent = Field(typeof(NavigationManager), "onTransition").GetValue(null);
        static readonly object transitionCompleteEvent = Field(typeof(NavigationManager), "onTransitionComplete").GetValue(null);

        readonly CultureInfo culture = CultureInfo.CurrentCulture;
        readonly CultureInfo uiCulture = CultureInfo.CurrentUICulture;
        readonly List<StandInServer> servers = new List<StandInServer>();

        protected Harness() { Reset(); }

        /// <summary>The folder behind Application.persistentDataPath for this test.</summary>
        protected string DataDir { get; private set; }

        /// <summary>Empties the engine, the data folder, the settings and the static state (pages, back stack, error dialog,
        /// config singleton, tracker, strings, gauge scale, and what a whole scene leaves in the engine and plug-ins).</summary>
        protected void Reset()
        {
            Engine.Reset();
            DeleteDataDir();
            DataDir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("STANDIN_DATA", DataDir);
            Environment.SetEnvironmentVariable("STANDIN_HOSTS", null);
            Environment.SetEnvironmentVariable("STANDIN_SAVE_DIR", null);
            ResetStatics();
        }

        /// <summary>Quits the program and starts it again on the same data folder and servers (a second run).</summary>
        protected void Restart()
        {
            Engine.Reset();
            ResetStatics();
            Jalvevan.Player.Scene.Build();
        }

        void ResetStatics()
        {
            ((System.Collections.IDictionary)Field(typeof(NavigationManager), "pages").GetValue(null)).Clear();
            ((Stack<string>)Field(typeof(NavigationManager), "stack").GetValue(null)).Clear();
            Field(typeof(NavigationManager), "errorDlg").SetValue(null, null);
            Field(typeof(NavigationManager), "onTransition").SetValue(null, transitionEvent);
            Field(typeof(NavigationManager), "onTransitionComplete").SetValue(null, transitionCompleteEvent);
            Field(typeof(GlobalTestConfiguration), "instance").SetValue(null, null);
            AnalyticsFactory.Tracker = null;
            Field(typeof(LocalizationText), "language").SetValue(null, "en");
            ((System.Collections.IDictionary)Field(typeof(LocalizationText), "content").GetValue(null)).Clear();
            Gauge.UpdateGaugeScale(1);
            // What a whole scene leaves behind: MessageKit observers (of destroyed components too), the
            // tween runner, the logged analytics hits, the window size, clipboard, cursor, font, language.
            foreach (Type kit in MessageKitTypes)
            {
                object table = Field(kit, "observers").GetValue(null);
                lock (Field(table.GetType(), "table").GetValue(table)) ((System.Collections.IDictionary)Field(table.GetType(), "table").GetValue(table)).Clear();
            }
            Field(typeof(Prime31.ZestKit.ZestKit), "_instance").SetValue(null, null);
            lock (GoogleAnalyticsV4.Hits) GoogleAnalyticsV4.Hits.Clear();
            Field(typeof(Screen), "screenWidth").SetValue(null, 1280);
            Field(typeof(Screen), "screenHeight").SetValue(null, 720);
            Screen.fullScreen = false;
            GUIUtility.systemCopyBuffer = "";
            Cursor.visible = true;
            Field(typeof(FontManager), "font").SetValue(null, null);
            CultureInfo.CurrentUICulture = uiCulture;
        }

        // MessageKit and each MessageKit<...> the project posts through (one observer table each).
        static readonly Type[] MessageKitTypes =
        {
            typeof(Prime31.MessageKit.MessageKit), typeof(Prime31.MessageKit.MessageKit<string>),
            typeof(Prime31.MessageKit.MessageKit<string, string>), typeof(Prime31.MessageKit.MessageKit<Jalvevan.SharedSuite.TestRunner>),
            typeof(Prime31.MessageKit.MessageKit<Jalvevan.Store.DataModel.JSONResult>),
            typeof(Prime31.MessageKit.MessageKit<Jalvevan.Store.DataModel.JalvevanResult>),
            typeof(Prime31.MessageKit.MessageKit<Jalvevan.Store.DataModel.GPSLocation>),
            typeof(Prime31.MessageKit.MessageKit<Assets.Jalvevan.Result.ResultDataCollector>),
        };

        public void Dispose()
        {
            foreach (StandInServer started in servers) started.Dispose();
            servers.Clear();
            CultureInfo.CurrentCulture = culture;
            Reset();
            DeleteDataDir();
        }

        void DeleteDataDir()
        {
            try { if (DataDir != null) Directory.Delete(DataDir, true); }
            catch (Exception) { }
        }

        /// <summary>A static or instance field of any access, by name.</summary>
        protected static FieldInfo Field(Type type, string name)
        {
            return type.GetField(name, Static | BindingFlags.Instance);
        }

        /// <summary>Runs the rest of the test under this culture (restored on Dispose).</summary>
        protected static void UseCulture(string name)
        {
            CultureInfo.CurrentCulture = new CultureInfo(name);
        }

        /// <summary>A live root with an enabled main camera at the origin (NavigationManager measures pages from it).</summary>
        protected static Camera MainCamera()
        {
            GameObject go = new GameObject("Main Camera");
            go.tag = "MainCamera";
            return go.AddComponent<Camera>();
        }

        /// <summary>A page registered with NavigationManager under its title (the starting page when starting).</summary>
        protected static GameObject Page(string title, bool starting = false)
        {
            GameObject page = new GameObject(title);
            if (starting) NavigationManager.SetStartingPage(title, page);
            else NavigationManager.AddPage(title, page);
            return page;
        }

        /// <summary>Sleeps out what is left of NavigationManager's 0.5 s real-time click debounce.</summary>
        protected static void WaitOutClickDebounce()
        {
            double left = ClickDebounceLeft();
            if (left > 0) Thread.Sleep(TimeSpan.FromSeconds(left + 0.01));
        }

        /// <summary>Seconds of NavigationManager's click debounce still to run (negative once it has run out).</summary>
        static double ClickDebounceLeft()
        {
            object wait = Field(typeof(NavigationManager), "clickWait").GetValue(null);
            var watch = (System.Diagnostics.Stopwatch)Field(wait.GetType(), "watch").GetValue(wait);
            return WaitUntilDuration.DURATION_SECONDS - watch.Elapsed.TotalSeconds;
        }

        /// <summary>Engine frames (with a few ms of real time each) until done holds or the seconds pass; returns done().</summary>
        protected static bool StepUntil(Func<bool> done, double seconds = 5)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < seconds)
            {
                Engine.Step();
                Thread.Sleep(5);
            }
            return done();
        }

        /// <summary>Waits in real time, without frames, until done holds or the seconds pass; returns done().</summary>
        protected static bool Until(Func<bool> done, double seconds = 10)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < seconds) Thread.Sleep(5);
            return done();
        }

        /// <summary>A loopback TCP port that nothing listens on (connections to it are refused).</summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>What Debug.Log (standard output) printed while action ran.</summary>
        protected static string CaptureLog(Action action)
        {
            TextWriter saved = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { action(); }
            finally { Console.SetOut(saved); }
            return writer.ToString();
        }

        /// <summary>The stand-in server (config, upload, test ports) on free loopback ports, quiet; stopped on Dispose.
        /// STANDIN_HOSTS sends the program's config host to it.</summary>
        protected StandInServer StartServer(int testPorts = 1, Action<StandInServerOptions> options = null)
        {
            var o = new StandInServerOptions { TestPorts = new int[testPorts], DataDir = DataDir, Log = TextWriter.Null };
            if (options != null) options(o);
            var started = new StandInServer(o);
            servers.Add(started);
            started.Start();
            Environment.SetEnvironmentVariable("STANDIN_HOSTS", "www.nettest.example=" + started.BaseUrl);
            return started;
        }

        // ---- the whole program, as the Player builds and drives it ----

        /// <summary>Runs one command as the user types it to the Player; returns what it printed.</summary>
        protected static string Run(string command)
        {
            string output = CaptureLog(() => Assert.True(Jalvevan.Player.Program.Run(command)));
            Assert.False(output.Contains("! " + command + ":"), output);
            return output;
        }

        /// <summary>Frames (at least one, as the Player runs between commands) until the screen (the show command)
        /// holds text; returns the last screen.</summary>
        protected static string ShowUntil(string text, double seconds = 10)
        {
            string screen = null;
            Engine.Step();
            StepUntil(() => (screen = Run("show")).Contains(text), seconds);
            Assert.True(screen.Contains(text), "not on screen: " + text + "\n" + screen);
            return screen;
        }

        /// <summary>Frames until done holds, asserting it did.</summary>
        protected static void Await(Func<bool> done, string what, double seconds = 15)
        {
            Assert.True(StepUntil(done, seconds), "timed out: " + what);
        }

        /// <summary>Builds the Player's scene against a running stand-in server, dismisses the privacy notice
        /// of a first run and waits until the gauge page shows the automatically chosen server.</summary>
        protected static string Launch()
        {
            Jalvevan.Player.Scene.Build();
            ShowUntil("Privacy Notice");
            Run("click OK");
            return ShowUntil("IspName: \"Loopback ISP\"");
        }

        /// <summary>Clicks the start circle and waits until the test has ended and the gauge is ready again.</summary>
        protected static string RunSpeedTest()
        {
            Func<int> ended = () => GoogleAnalyticsV4.Hits.ToArray().Count(h => h.Contains("action=Test Complete - On Device"));
            int before = ended();
            Run("click GoCircle");
            Await(() => ended() > before, "test end", 30);
            ShowUntil("GaugeShareButton: \"Share\" [click]");
            // A new gauge replaces the old one, which goes 5 s later; until then "click GoCircle" would reach its circle.
            string screen = null;
            Await(() => (screen = Run("show")).Split("/GoCircle:").Length == 2 && screen.Contains("GaugeComponent(Clone)/GoCircle:  [click]"), "the new gauge alone");
            return screen;
        }

        /// <summary>The program's database (STANDIN_DATA/jalvevan.db), opened as the program opens it.</summary>
        protected SQLite.SQLiteConnection Db()
        {
            return new SQLite.SQLiteConnection(Path.Combine(DataDir, "jalvevan.db"), true);
        }

        /// <summary>Stored results, as earlier runs left them, before the program starts.</summary>
        protected void Seed(params Jalvevan.Store.DataModel.JalvevanResult[] results)
        {
            using (SQLite.SQLiteConnection db = Db())
            {
                db.CreateTable<Jalvevan.Store.DataModel.JalvevanResult>();
                db.InsertAll(results);
            }
        }

        /// <summary>A stored result: speeds in bytes per second, latency in microseconds.</summary>
        protected static Jalvevan.Store.DataModel.JalvevanResult Result(string guid, DateTime started, long latency, long download, long upload)
        {
            return new Jalvevan.Store.DataModel.JalvevanResult
            {
                Guid = guid, StartedDate = started, Latency = latency, Download = download, Upload = upload,
                ServerName = "Seed Server", Sponsor = "Seed Sponsor", PublicIp = "198.51.100.7", PreDeviceIp = "10.0.0.7",
                connectionType = Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Ethernet,
            };
        }

        /// <summary>The analytics hits logged so far, one a line.</summary>
        protected static string Hits()
        {
            lock (GoogleAnalyticsV4.Hits) return string.Join("\n", GoogleAnalyticsV4.Hits);
        }

        /// <summary>A click once 0.5 s have passed since the last navigation, with real-time frames meanwhile (as the Player runs them).</summary>
        protected static string ClickLater(string path)
        {
            Engine.Run((float)Math.Max(0.02, ClickDebounceLeft() + 0.02));
            return Run("click " + path);
        }
    }

    /// <summary>An HTTP listener on a free loopback port that answers every request with one status code and records its User-Agent.</summary>
    public sealed class HttpStub : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly List<string> userAgents = new List<string>();

        public HttpStub(int status)
        {
            Url = "http://127.0.0.1:" + Harness.FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        lock (userAgents) userAgents.Add(context.Request.UserAgent);
                        context.Response.StatusCode = status;
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The base URL, ending in '/'.</summary>
        public string Url { get; private set; }

        /// <summary>The User-Agent header (or null) of each request answered so far, in order.</summary>
        public string[] UserAgents { get { lock (userAgents) return userAgents.ToArray(); } }

        public void Dispose() { listener.Close(); }
    }
}
