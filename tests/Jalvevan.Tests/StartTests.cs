/*
 * Starts the whole program against a local config and test server and checks what the start leaves
 * behind. That covers the loaded server list and upload endpoint, the server chosen by measured
 * latency, the database tables, the analytics session, the language and the user id. Other tests
 * cover a config server that is down and comes up later, and the notice dialogs of the start. A
 * last test checks the size of the first window. Several tests build the scene directly and watch
 * the dialogs as they appear.
 */
using System;
using System.Linq;
using Jalvevan.Server.Config.Generated;
using Jalvevan.StandIn;
using Jalvevan.Store.DataModel;
using UnityEngine;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>The start of the whole program against the stand-in servers (jobs 1-4, 22).</summary>
    public class StartTests : Harness
    {
        [Fact]
        public void Job01_StartLoadsTheConfigAndShowsTheServerChosenByMeasuredLatency()
        {
            // A port handed to the server as refused; it becomes the second listed test server.
            int refused = FreePort();
            StandInServer server = StartServer(1, o => o.RefusedPorts = new[] { refused });

            string screen = Launch();

            // The config server's answer, through ServerConfigRetriever and WWWRetriable, ends in GlobalTestConfiguration.
            settingsServersServer[] listed = GlobalTestConfiguration.Instance.GetServers().server;
            // The answering port is listed first, the refused one second.
            Assert.Equal(new[] { "127.0.0.1:" + server.TestPorts[0], "127.0.0.1:" + refused }, listed.Select(s => s.host));
            Assert.Equal(server.BaseUrl + "/upload", GlobalTestConfiguration.Instance.GetResultUploadConfig().endpoint);
            // The server that answers the pings wins over the one that refuses them.
            Assert.Same(listed[0], GlobalTestConfiguration.Instance.GetCurrentServer());
            Assert.Contains("Gauge/Server/ServerName: \"Stand-in Sponsor 1", screen);
            Assert.Contains("Gauge/Server/ServerLocation: \"Loopback 1\"", screen);
            Assert.Contains("Gauge/Server/IspName: \"Loopback ISP\"", screen);
            Assert.Contains("GoCircle:  [click]", screen);
            // Database tables, analytics session, language, user id.
            using (var db = Db())
            {
                Assert.NotEmpty(db.GetTableInfo(db.GetMapping<JalvevanResult>().TableName));
                Assert.NotEmpty(db.GetTableInfo(db.GetMapping<FavoriteServer>().TableName));
                Assert.NotEmpty(db.GetTableInfo(db.GetMapping<JSONResult>().TableName));
            }
            Assert.StartsWith("Analytics session start, version " + AppVersion.VERSION, Hits());
            // label=4001 is the id of the chosen server, the same id that stored results carry.
            Assert.Contains("action=findServerSuccess, label=4001", Hits());
            Assert.Equal("en", LocalizationText.GetLanguage());
            // The user id kept in PlayerPrefs must parse as a Guid.
            Assert.True(Guid.TryParse(PlayerPrefs.GetString("userId"), out Guid ignored));
        }

        [Fact]
        public void Job02_WithTheConfigServerDownTheErrorDialogShowsAndTheRetrySucceedsOnceItIsUp()
        {
            int port = FreePort();
            // The config host is mapped to a local port where nothing listens yet, so the first
            // request fails.
            Environment.SetEnvironmentVariable("STANDIN_HOSTS", "www.nettest.example=http://127.0.0.1:" + port);
            Jalvevan.Player.Scene.Build();

            string screen = ShowUntil("ErrorDialog(Clone)/Body: \"Unable to connect to the server. Retrying...\"");
            Assert.DoesNotContain("Gauge/", screen);
            // OK closes the dialog and the gauge shows, but no server list has been loaded.
            Assert.DoesNotContain("ErrorDialog", Run("click ErrorDialog(Clone)/OK"));
            screen = Run("show");
            Assert.DoesNotContain("ErrorDialog", screen);
            Assert.Contains("Gauge/GaugeComponent/GoCircle", screen);
            Assert.Null(GlobalTestConfiguration.Instance.GetServers());

            // Starting the server on that same port lets the retry succeed.
            StartServer(1, o => o.HttpPort = port);

            // The privacy notice is the sign that the retried config arrived; the wait allows up
            // to 20 for it.
            screen = ShowUntil("Privacy Notice", 20);
            Assert.DoesNotContain("ErrorDialog", screen);
            // The upload endpoint comes from the retried config, so its port matches.
            Assert.Equal(port, new Uri(GlobalTestConfiguration.Instance.GetResultUploadConfig().endpoint).Port);
        }

        [Fact]
        public void Job03_ThePrivacyNoticeShowsOnceTheConfigArrivesAndAClickDismissesIt()
        {
            StartServer();
            Jalvevan.Player.Scene.Build();

            string screen = ShowUntil("Dialog(Clone)/Title: \"Privacy Notice\"");
            Assert.Contains("Ralretix collects certain data", screen);
            Assert.DoesNotContain("Gauge/", screen);
            Engine.Step();
            Assert.Contains("OpenURL: https://www.netmeter-vendor.example/privacy", Run("click Dialog(Clone)/Body privacy"));
            // By now eunotice holds a value in PlayerPrefs.
            Assert.NotEmpty(PlayerPrefs.GetString("eunotice"));

            Run("click OK");
            screen = ShowUntil("IspName: \"Loopback ISP\"");
            Assert.DoesNotContain("Privacy Notice", screen);
        }

        [Fact]
        public void Job04_TheServerMessageShowsInANoticeDialogUntilDismissed()
        {
            StartServer(1, o => o.Message = "Maintenance tonight from 22:00");
            Jalvevan.Player.Scene.Build();

            string screen = ShowUntil("Body: \"Maintenance tonight from 22:00\"");
            Assert.Contains("Title: \"Notice\"", screen);
            // The server message and the privacy notice are open at the same time.
            Assert.Contains("Title: \"Privacy Notice\"", screen);
            Assert.NotEmpty(PlayerPrefs.GetString("serverMessage"));

            Run("click OK");
            // Two clicks, one for each of the two dialogs.
            Run("click OK");
            screen = ShowUntil("IspName: \"Loopback ISP\"");
            Assert.DoesNotContain("Maintenance tonight", screen);
            Assert.DoesNotContain("Dialog(Clone)", screen);
        }

        [Fact]
        public void Job22_TheFirstRunSizesTheWindowToAFifthOfTheScreenWidth()
        {
            StartServer();
            // The window is 1280 wide before the scene is built.
            Assert.Equal(1280, Screen.width);
            Jalvevan.Player.Scene.Build();

            for (int i = 0; i < 3; i++) Engine.Step();

            // 1920 / 5 = 384 wide, 384 * 1.45 = 556 high.
            Assert.Equal(384, Screen.width);
            // 1.45 × 384 = 556.8 and the height is 556, so the value is cut off, not rounded.
            Assert.Equal(556, Screen.height);
            Assert.Contains("(window 384x556)", Run("show"));
        }
    }
}
