// Shared test harness: a clean engine, data folder and project state for every test, and small waits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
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
        StandInServer server;

        protected Harness() { Reset(); }

        /// <summary>The folder behind Application.persistentDataPath for this test.</summary>
        protected string DataDir { get; private set; }

        /// <summary>Empties the engine and the project's static state (pages, back stack, error dialog, config singleton, tracker, strings, gauge scale).</summary>
        protected void Reset()
        {
            Engine.Reset();
            DeleteDataDir();
            DataDir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("STANDIN_DATA", DataDir);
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
        }

        public void Dispose()
        {
            if (server != null) server.Dispose();
            server = null;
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
            object wait = Field(typeof(NavigationManager), "clickWait").GetValue(null);
            var watch = (System.Diagnostics.Stopwatch)Field(wait.GetType(), "watch").GetValue(wait);
            double left = WaitUntilDuration.DURATION_SECONDS - watch.Elapsed.TotalSeconds;
            if (left > 0) Thread.Sleep(TimeSpan.FromSeconds(left + 0.01));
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

        /// <summary>The stand-in server (config, upload, test ports) on free loopback ports, quiet; stopped on Dispose.</summary>
        protected StandInServer StartServer(int testPorts = 1)
        {
            server = new StandInServer(new StandInServerOptions { TestPorts = new int[testPorts], DataDir = DataDir, Log = TextWriter.Null });
            server.Start();
            return server;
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
