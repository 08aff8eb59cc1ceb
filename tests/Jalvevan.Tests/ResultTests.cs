/*
 * Drives the results pages through the harness's scripted screen. Each test builds its own state:
 * seeded rows or a real run, then server start and launch. It opens a page, waits for screen text
 * and clicks element paths, then checks both the rendered lines and the database rows. The small
 * helpers turn the screen text into list rows and cells, so an assertion can read one column of
 * one row. Confirm dialogs go through ClickDialog because their buttons accept clicks only after a
 * short wait.
 */
using System;
using System.IO;
using System.Linq;
using Jalvevan.Store.DataModel;
using UnityEngine;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>The results list, the detail page, deleting, sharing and exporting stored results (jobs 9-14).</summary>
    public class ResultTests : Harness
    {
        // Two results of earlier runs: 100/20 Mbps at 20 ms, then 10/5 Mbps at 9 ms.
        void SeedTwo()
        {
            // Latency is given in microseconds and speeds in bytes per second: 20000 shows as 20
            // ms, and 12500000 × 8 = 100 000 000 bits per second shows as 100 Mbps, 2500000 × 8 as
            // 20 Mbps.
            Seed(Result("11111111-aaaa-4000-8000-000000000001", new DateTime(2024, 1, 2, 10, 0, 0), 20000, 12500000, 2500000),
                 Result("22222222-bbbb-4000-8000-000000000002", new DateTime(2024, 3, 4, 15, 30, 0), 9000, 1250000, 625000));
        }

        /// <summary>
        /// Clicks the results button and returns the first screen that shows the Results page.
        /// </summary>
        static string OpenResults()
        {
            ClickLater("ResultButton");
            return ShowUntil("page: Results");
        }

        static string Row(string screen, int i)
        {
            // Gives the screen line of list row i, or null when the list has fewer rows; the tests
            // use the null to check where the list ends.
            return screen.Split('\n').FirstOrDefault(l => l.Contains("Results/List row " + i + ":"));
        }

        // A row's cells: date, ping, download, upload.
        static string[] Cells(string screen, int i)
        {
            string row = Row(screen, i);
            // Everything up to the first ']' is dropped, then the rest splits on '|' and each cell
            // is trimmed; the row must be on screen, since a null row fails here.
            return row.Substring(row.IndexOf(']') + 1).Split('|').Select(c => c.Trim()).ToArray();
        }

        // The dialog buttons take clicks 0.5 s after the dialog opened.
        static string ClickDialog(string path)
        {
            // Runs the engine for the dialog's wait plus 0.05 s, so the click lands just after the
            // buttons start accepting clicks rather than on the boundary.
            Engine.Run((float)Jalvevan.Util.WaitUntilDuration.DURATION_SECONDS + 0.05f);
            return Run("click " + path);
        }

        [Fact]
        public void Job09_TheResultsListShowsTheStoredResultsSortsByAColumnAndSaysWhenThereAreNone()
        {
            StartServer();
            Launch();
            string screen = OpenResults();
            Assert.Contains("NoResultsText: \"No results yet\"", screen);
            Assert.Null(Row(screen, 0));

            // The second half resets, seeds the two results and restarts, so the list is built
            // from stored rows.
            Engine.Reset();
            SeedTwo();
            Restart();
            screen = OpenResults();
            // Row 1 can appear after the page itself, so the wait is for that row before any cell
            // is read.
            screen = ShowUntil("Results/List row 1:");
            Assert.Contains("Results/List columns: Date | ms | Mbps | Mbps", screen);
            Assert.DoesNotContain("NoResultsText", screen);
            // Dates show as month.day.year with a 12-hour clock: 2 Jan 2024 10:00 becomes 01.02.24
            // 10:00 AM and 4 Mar 15:30 becomes 03.04.24 03:30 PM.
            Assert.Equal(new[] { "01.02.24 10:00 AM", "20", "100.00", "20.00" }, Cells(screen, 0));
            Assert.Equal(new[] { "03.04.24 03:30 PM", "9", "10.00", "5.00" }, Cells(screen, 1));

            // One click on the download column sorts it ascending (10.00 first); a second click
            // reverses it (100.00 first).
            Run("click List column 2");
            Assert.Equal("10.00", Cells(Run("show"), 0)[2]);
            Run("click List column 2");
            Assert.Equal("100.00", Cells(Run("show"), 0)[2]);
            // Numbers sort as numbers: 9 before 20.
            Run("click List column 1");
            // As text, "20" would come before "9" because '2' < '9'.
            Assert.Equal("9", Cells(Run("show"), 0)[1]);
        }

        [Fact]
        public void Job10_TheDetailPageShowsEveryFieldOfARunAndThePacketLossHelp()
        {
            Seed(Result("33333333-cccc-4000-8000-000000000003", new DateTime(2024, 5, 6, 8, 0, 0), 15000, 2500000, 1250000));
            // Gives the seeded result 50 packets sent and none received; it is the only row at
            // this point, so the update touches nothing else.
            using (var db = Db()) db.Execute("update JalvevanResult set PacketsSent = ?, PacketsReceived = ?", 50, 0);
            StartServer();
            Launch();
            RunSpeedTest();
            JalvevanResult run;
            // The run is taken as the last row of the table, after the seeded one.
            using (var db = Db()) run = db.Table<JalvevanResult>().ToList().Last();

            string screen = OpenResults();
            screen = ShowUntil("Results/List row 1:");
            // Which row holds the run depends on the list's order, so it is found by matching the
            // run's download value against cell 2 of row 0.
            int index = Cells(screen, 0)[2] == run.DownloadMbps.ToString("0.00") ? 0 : 1;
            ClickLater("List row " + index);
            screen = ShowUntil("page: ResultDetail");
            // The detail page fills in after it opens; waiting for the server name gives a screen
            // that holds its fields.
            screen = ShowUntil("ResultDetail/ServerName: \"Loopback 1\"");
            // Each field uses a fixed format: latency in whole ms, speeds and jitter with two
            // decimals, data with one decimal and MB, packet loss as a whole number.
            Assert.Contains("ResultDetail/Latency: \"" + run.LatencyMS.ToString("0") + "\"", screen);
            Assert.Contains("ResultDetail/Download: \"" + run.DownloadMbps.ToString("0.00") + "\"", screen);
            Assert.Contains("ResultDetail/Upload: \"" + run.UploadMbps.ToString("0.00") + "\"", screen);
            Assert.Contains("ResultDetail/Jitter: \"" + run.JitterMS.ToString("0.00") + "\"", screen);
            Assert.Contains("ResultDetail/DataDownload: \"" + run.DownloadMB.ToString("0.0") + " MB\"", screen);
            Assert.Contains("ResultDetail/DataUpload: \"" + run.UploadMB.ToString("0.0") + " MB\"", screen);
            Assert.Contains("ResultDetail/Packetloss: \"" + run.PacketlossPercentage.ToString("0") + "\"", screen);
            Assert.Contains("ResultDetail/ServerLocation: \"Stand-in Sponsor 1\"", screen);
            Assert.Contains("ResultDetail/ClientName: \"Loopback ISP\"", screen);
            Assert.Contains("ResultDetail/Location: \"Lat 51.507 Lon -0.128\"", screen);
            Assert.Contains("ResultDetail/ExternalIp: \"127.0.0.1\"", screen);
            Assert.Contains("ResultDetail/InternalIp: \"127.0.0.1\"", screen);
            Assert.DoesNotContain("PacketlossQuestionIcon", screen);

            // The seeded result sent packets and got none back: no data, a "?" with its help dialog.
            ClickLater("BackButton");
            ShowUntil("page: Results");
            // 1 - index picks the other of the two rows, the seeded one.
            ClickLater("List row " + (1 - index));
            screen = ShowUntil("ResultDetail/Packetloss: \"...\"");
            Assert.Contains("PacketlossQuestionIcon: \"?\" [click]", screen);
            Run("click PacketlossQuestionIcon");
            screen = Run("show");
            Assert.Contains("Dialog(Clone)/Title: \"No Packet Loss Data\"", screen);
            // While the help dialog is open the detail page is hidden; OK closes it and the page
            // is back.
            Assert.DoesNotContain("ResultDetail/", screen);
            Run("click OK");
            Assert.DoesNotContain("No Packet Loss Data", ShowUntil("ResultDetail/Packetloss"));
        }

        [Fact]
        public void Job11_DeleteAsksFirstCancelKeepsTheResultYesRemovesIt()
        {
            SeedTwo();
            StartServer();
            Launch();
            OpenResults();
            ShowUntil("Results/List row 1:");
            ClickLater("List row 0");
            // Row 0 is the January result, as in the default order of job 9.
            ShowUntil("ResultDetail/Delete: \"Delete\" [click]");

            Run("click ResultDetail/Delete");
            string screen = Run("show");
            Assert.Contains("DeleteDialog(Clone)/Text: \"Are you sure you want to delete this result?\"", screen);
            // While the confirm dialog is up, the detail page is hidden.
            Assert.DoesNotContain("ResultDetail/", screen);
            ClickDialog("Cancel");
            screen = ShowUntil("ResultDetail/Delete");
            Assert.DoesNotContain("DeleteDialog", screen);
            // Cancel leaves both rows in the database.
            using (var db = Db()) Assert.Equal(2, db.Table<JalvevanResult>().Count());

            Run("click ResultDetail/Delete");
            ClickDialog("Yes");
            screen = ShowUntil("page: Results");
            // Yes removes the January result, keeps the March one and goes back to the list.
            using (var db = Db()) Assert.Equal("22222222-bbbb-4000-8000-000000000002", db.Table<JalvevanResult>().Single().Guid);
            screen = ShowUntil("Results/List row 0:");
            Assert.Null(Row(screen, 1));
            // The delete is also reported as an analytics hit.
            Assert.Contains("action=deleteResults", Hits());
        }

        [Fact]
        public void Job12_DeleteAllRemovesEveryResultAfterConfirming()
        {
            SeedTwo();
            StartServer();
            Launch();
            OpenResults();
            ShowUntil("DeleteAllButton: \"Delete all\" [click]");

            Run("click DeleteAllButton");
            Assert.Contains("DeleteDialog(Clone)/Text: \"Are you sure you want to remove all your results?\"", Run("show"));
            ClickDialog("Yes");

            // Deleting everything returns to the gauge page rather than to an empty list.
            ShowUntil("page: Gauge");
            using (var db = Db()) Assert.Empty(db.Table<JalvevanResult>());
            StepUntil(() => false, 0.5); // the Results page finishes sliding out
            OpenResults();
            // Reopening the page shows the empty-list text again.
            string screen = ShowUntil("NoResultsText: \"No results yet\"");
            Assert.Null(Row(screen, 0));
        }

        [Fact]
        public void Job13_ShareCopiesTheResultLinkAndShowsAToast()
        {
            SeedTwo();
            StartServer();
            Launch();
            OpenResults();
            ShowUntil("Results/List row 1:");
            ClickLater("List row 1");
            ShowUntil("ResultDetail/Share: \"Share\" [click]");

            Run("click ResultDetail/Share");

            // The copied link ends with the Guid of row 1, the March result.
            Assert.Equal("https://www.jalvevan.net/my-result/d/22222222-bbbb-4000-8000-000000000002", GUIUtility.systemCopyBuffer);
            ShowUntil("Toast(Clone)/Body: \"Sharing link copied to clipboard.\"");
            // The toast leaves on its own; Await keeps stepping until it is gone from the screen.
            Await(() => !Run("show").Contains("Toast(Clone)"), "the toast to go");
            Assert.Contains("category=Sharing, action=Share Tap", Hits());
        }

        [Fact]
        public void Job14_ExportWritesTheResultsToACsvFileAndAWriteErrorShowsAToast()
        {
            SeedTwo();
            // Exports go to the folder named by STANDIN_SAVE_DIR, which is set before launch.
            string folder = Path.Combine(DataDir, "exports");
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("STANDIN_SAVE_DIR", folder);
            StartServer();
            Launch();
            OpenResults();
            ShowUntil("DownloadCSVButton: \"Export CSV\" [click]");

            Run("click DownloadCSVButton");

            string[] lines = File.ReadAllLines(Path.Combine(folder, "My Jalvevan Results.csv"));
            // The first line may start with a byte order mark (U+FEFF), which TrimStart removes
            // before the header is compared.
            Assert.Equal("Id,Date,Latency,Download,Upload,ConnType,ServerName,Lat,Lon,InternalIp,ExternalIp", lines[0].TrimStart('\uFEFF'));
            // One header line plus one line per result, in the same order as the list.
            Assert.Equal(3, lines.Length);
            // The export date uses month name/day/year with a 24-hour clock, unlike the list's
            // format.
            Assert.StartsWith("11111111-aaaa-4000-8000-000000000001,Jan/02/2024 10:00,", lines[1]);
            Assert.StartsWith("22222222-bbbb-4000-8000-000000000002,Mar/04/2024 15:30,", lines[2]);
            // The March row ends with the server name, location and IP values that the seed gives
            // it.
            Assert.EndsWith(",Seed Server,0,0,10.0.0.7,198.51.100.7", lines[2]);

            // Pointing the save folder at a path that doesn't exist makes the write fail, and the
            // failure shows as a toast.
            Environment.SetEnvironmentVariable("STANDIN_SAVE_DIR", Path.Combine(DataDir, "no such folder"));
            Run("click DownloadCSVButton");
            ShowUntil("Toast(Clone)/Body: \"Unable to save file. Please choose another location\"");
        }
    }
}
