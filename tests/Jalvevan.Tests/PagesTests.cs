using System;
using System.Globalization;
using System.Linq;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Server.Config.Generated;
using Jalvevan.StandIn;
using Jalvevan.Util;
using UnityEngine;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>Account, about and debug settings pages, localization, analytics and back navigation (jobs 16-21).</summary>
    public class PagesTests : Harness
    {
        [Fact]
        public void Job16_TheAccountPageShowsTheTotalsOfTheStoredResults()
        {
            // Speeds are in bytes per second, so 12,500,000 and 1,250,000 times 8 give 100 and 10
            // megabits per second. The highest download therefore shows 100.00, and the average,
            // (100 + 10) / 2, shows 55.00.
            Seed(Result("11111111-aaaa-4000-8000-000000000001", new DateTime(2024, 1, 2, 10, 0, 0), 20000, 12500000, 2500000),
                 Result("22222222-bbbb-4000-8000-000000000002", new DateTime(2024, 3, 4, 15, 30, 0), 9000, 1250000, 625000));
            StartServer();
            Launch();

            ClickLater("AccountButton");

            string screen = ShowUntil("page: Account");
            Assert.Contains("Account/Totals/Total: \"2\"", screen);
            Assert.Contains("Account/Totals/Highest: \"100.00\"", screen);
            Assert.Contains("Account/Totals/Average: \"55.00\"", screen);
        }

        [Fact]
        public void Job17_TheAboutPageShowsTheVersionAndItsLinksOpenTheirUrls()
        {
            StartServer();
            Launch();

            ClickLater("AboutButton");

            string screen = ShowUntil("About/Version: \"v" + AppVersion.VERSION + " (<link=update>");
            Assert.DoesNotContain("DebugSettingsLink", screen);
            // Each link click prints the URL it opens; the word after the text path picks which
            // link inside that text is clicked.
            Assert.Contains("OpenURL: https://www.netmeter-vendor.example/privacy", Run("click About/Text privacy"));
            Assert.Contains("OpenURL: https://www.netmeter-vendor.example/terms", Run("click About/Text terms"));
            Assert.Contains("OpenURL: https://www.vendor-corp.example", Run("click About/Text ralretix"));
            Assert.Contains("OpenURL: https://www.netmeter-vendor.example/apps/desktop", Run("click About/Version update"));
        }

        [Fact]
        public void Job18_DebugSettingsApplyACustomConfigAndServerAndTheGaugeScaleWithTheirHelp()
        {
            // Two servers start, and the later StartServer points STANDIN_HOSTS at itself. The
            // default config therefore comes from that server, and the custom one is reached only
            // through the typed ConfigUrl.
            StandInServer custom = StartServer(1, o => o.Isp = "Custom Config ISP");
            StartServer();
            Launch();
            // Runs frames past the 0.5 s click debounce so the direct TransitionTo is not dropped.
            Engine.Run(0.55f);
            NavigationManager.TransitionTo("DebugSettings");
            string screen = ShowUntil("page: DebugSettings");
            Assert.Contains("DebugSettings/Settings/ConfigUrl: input \"\"", screen);

            Run("click ConfigUrlHelp");
            Assert.Contains("Dialog(Clone)/Title: \"Custom Config Url\"", Run("show"));
            Run("click OK");
            Run("click GaugeScaleHelp");
            Assert.Contains("Dialog(Clone)/Title: \"Gauge Scale Multiplier\"", Run("show"));
            Run("click OK");
            Assert.DoesNotContain("Dialog(Clone)", ShowUntil("DebugSettings/Settings/ServerUrl"));

            string customHost = "127.0.0.1:" + custom.TestPorts[0];
            Run("type ConfigUrl " + custom.BaseUrl + "/api/windows/config.php");
            Run("type ServerUrl " + customHost);
            Run("slide GaugeScale 2");
            Assert.Contains("GaugeScaleValue: \"2\"", Run("show"));
            // Leaving the page applies the settings: the gauge reloads from the custom server,
            // whose ISP name then shows.
            ClickLater("BackButton");

            ShowUntil("page: Gauge");
            ShowUntil("IspName: \"Custom Config ISP\"");
            settingsServersServer first = GlobalTestConfiguration.Instance.GetServers().server[0];
            Assert.Equal(new[] { customHost, "Custom Server" }, new[] { first.host, first.sponsor });
            Assert.Equal(custom.BaseUrl + "/upload", GlobalTestConfiguration.Instance.GetResultUploadConfig().endpoint);
            Assert.Equal(1000f, Gauge.getNumbers().Last());
            Assert.Equal("2", PlayerPrefs.GetString("configGaugeScaleMultiplier"));
            Assert.Equal(customHost, PlayerPrefs.GetString("serverUrl"));
        }

        [Fact]
        public void Job19_PagesAndDialogsShowTheSystemLanguage()
        {
            // The UI culture is set before the scene is built, and Launch is not used because it
            // waits for the English notice title.
            CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
            StartServer();
            Jalvevan.Player.Scene.Build();

            ShowUntil("Dialog(Clone)/Title: \"Datenschutzhinweis\"");
            Assert.Equal("de", LocalizationText.GetLanguage());
            Run("click OK");
            ShowUntil("IspName: \"Loopback ISP\"");
            ClickLater("ResultButton");
            string screen = ShowUntil("page: Results");
            Assert.Contains("Results/Title: \"Ergebnisse\"", screen);
            Assert.Contains("Results/List columns: Datum |", screen);
        }

        [Fact]
        public void Job20_UserActionsReachTheAnalyticsTracker()
        {
            StartServer();
            Launch();
            ClickLater("AboutButton");
            ShowUntil("About/Version");
            Run("click About/Text terms");
            ClickLater("BackButton");
            ShowUntil("page: Gauge");
            Engine.Step();

            string[] hits = Hits().Split('\n');
            string[] expected =
            {
                "Analytics session start", "Analytics screen: name=jalvevan", "action=findServerSuccess",
                "Analytics screen: name=about", "category=About Page, action=Link Tap, label=https://www.netmeter-vendor.example/terms",
            };
            // Each expected hit is searched for after the index of the one before, so the hits
            // must appear in this order, with any other hits allowed between them.
            int at = -1;
            foreach (string hit in expected)
            {
                int next = Array.FindIndex(hits, at + 1, h => h.Contains(hit));
                Assert.True(next > at, "hit missing or out of order: " + hit + "\n" + Hits());
                at = next;
            }
        }

        [Fact]
        public void Job21_BackReturnsThroughThePagesInReverseOrder()
        {
            Seed(Result("11111111-aaaa-4000-8000-000000000001", new DateTime(2024, 1, 2, 10, 0, 0), 20000, 12500000, 2500000));
            StartServer();
            string screen = Launch();
            Assert.Contains("Header/BackButton: \"Back\" [off]", screen);

            ClickLater("ResultButton");
            ShowUntil("Results/List row 0:");
            ClickLater("List row 0");
            ShowUntil("page: ResultDetail");
            // The back button becomes clickable once a page sits above the starting page.
            screen = ShowUntil("Header/BackButton: \"Back\" [click]");
            // The seeded download of 12,500,000 B/s shows as 100.00.
            ShowUntil("ResultDetail/Download: \"100.00\"");
            // Waits until the results page has fully slid away and its rows are gone from the
            // screen before going back.
            Await(() => !Run("show").Contains("Results/List"), "the list page slid out");

            ClickLater("BackButton");
            screen = ShowUntil("page: Results");
            ShowUntil("Results/List row 0:");
            ClickLater("BackButton");
            screen = ShowUntil("page: Gauge");
            screen = ShowUntil("Header/BackButton: \"Back\" [off]");
            Await(() => !(screen = Run("show")).Contains("Results/"), "the list page slid out");
            Assert.Contains("Gauge/GaugeComponent/GoCircle", screen);
        }
    }
}
