/*
 * Checks the server selection page against two local test servers. It covers which server a run
 * uses after a choice, and how the favourite icon stores a row that outlives a restart. It also
 * checks that choosing Auto removes that row again. A last check covers the distance from a point
 * to itself.
 */
using System.Linq;
using Jalvevan.Server.Config.Generated;
using Jalvevan.StandIn;
using Jalvevan.Store.DataModel;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>The server selection page: choosing, the favourite across restarts, automatic selection (job 15).</summary>
    public class ServerPageTests : Harness
    {
        [Fact]
        public void Job15_TheServerPageListsDistancesAChosenServerIsTestedAFavouriteSurvivesARestartAndAutoClearsIt()
        {
            StartServer(2);
            Launch();
            string auto = GlobalTestConfiguration.Instance.GetCurrentServer().name;
            // other is the list index of the server that automatic selection did not pick: 1 when
            // it chose Loopback 1, else 0.
            int other = auto == "Loopback 1" ? 1 : 0;

            ClickLater("ServerName");
            string screen = ShowUntil("ServerSelection/List row 1:");
            // Each row shows sponsor, server name and distance in miles.
            Assert.Contains("ServerSelection/List row 0: [icon] Stand-in Sponsor 1 | Loopback 1 | 11 miles", screen);
            Assert.Contains("ServerSelection/List row 1: [icon] Stand-in Sponsor 2 | Loopback 2 | 22 miles", screen);

            // Choose the server that automatic selection did not pick; the next test runs against it.
            ClickLater("List row " + other);
            ShowUntil("page: Gauge");
            // List index other maps to the name Loopback other+1.
            ShowUntil("ServerLocation: \"Loopback " + (other + 1) + "\"");
            RunSpeedTest();
            using (var db = Db()) Assert.Equal("Loopback " + (other + 1), db.Table<JalvevanResult>().Single().ServerName);

            // The icon makes it the favourite, kept in the database and chosen again after a restart.
            ClickLater("ServerName");
            ShowUntil("ServerSelection/List row 1:");
            Run("click List icon " + other);
            Assert.Contains("List row " + other + ": [icon_filled]", Run("show"));
            // The stored id is built from the index: other 0 gives 4001, other 1 gives 4002.
            using (var db = Db()) Assert.Equal("4" + "00" + (other + 1), db.Table<FavoriteServer>().Single().ToSettingsServer().id);
            Restart();
            // Waiting for the ISP name gives a screen of the gauge page after the restart.
            screen = ShowUntil("IspName: \"Loopback ISP\"");
            Assert.Contains("ServerLocation: \"Loopback " + (other + 1) + "\"", screen);
            Assert.DoesNotContain("Privacy Notice", screen);
            Assert.Equal("Loopback " + (other + 1), GlobalTestConfiguration.Instance.GetFavoriteServer().name);

            // Automatic selection clears the favourite.
            ClickLater("ServerName");
            screen = ShowUntil("ServerSelection/List row 1:");
            Assert.Contains("List row " + other + ": [icon_filled]", screen);
            ClickLater("Auto");
            ShowUntil("page: Gauge");
            // Auto clears the favourite both in memory and in the FavoriteServer table, then
            // starts a new automatic selection that finishes later.
            Assert.Null(GlobalTestConfiguration.Instance.GetFavoriteServer());
            using (var db = Db()) Assert.Empty(db.Table<FavoriteServer>());
            Await(() => GlobalTestConfiguration.Instance.GetAutoSelectedServer() != null, "automatic selection");
            Assert.Contains("action=selectServerAuto", Hits());
        }

        [Fact]
        public void AServerAtTheUsersOwnLocationIsZeroMilesAway()
        {
            var here = new GPSLocation { latitude = 48.4, longitude = 2.35 };
            // Identical coordinates must give exactly zero, since Assert.Equal compares without
            // tolerance.
            Assert.Equal(0, here.DistanceTo(new GPSLocation { latitude = 48.4, longitude = 2.35 }));
        }
    }
}
