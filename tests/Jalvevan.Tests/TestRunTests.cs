/*
 * Covers a run through the screen from the start circle to the stored result, its analytics and
 * its upload. It also covers stopping a run, a server that refuses the connection, and the live
 * value's countdown after a stage. Runs read the final values off the gauge headers and compare
 * them with the JalvevanResult row, in the formats the screen uses. The upload test then points
 * the configured endpoint at an HTTP stub answering 400, so a failed upload is kept in the
 * JSONResult table.
 */
using System;
using System.Globalization;
using System.Linq;
using Jalvevan.Server.Config.Generated;
using Jalvevan.StandIn;
using Jalvevan.Store.DataModel;
using Newtonsoft.Json.Linq;
using TMPro;
using UnityEngine;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>A test run from the start circle to the stored and uploaded result (jobs 5-8).</summary>
    public class TestRunTests : Harness
    {
        static string Value(string screen, string header)
        {
            // Takes the first line holding the header's Value and returns the text from its first
            // quote on, with the quotes trimmed; First throws if the header isn't on screen.
            string line = screen.Split('\n').First(l => l.Contains("Gauge/" + header + "/Value:"));
            return line.Substring(line.IndexOf('"')).Trim().Trim('"');
        }

        [Fact]
        public void Job05_ATestRunsLatencyDownloadAndUploadShowsTheFinalValuesAndSavesTheResult()
        {
            StartServer();
            Launch();

            Run("click GoCircle");
            // The live label shows ms during the latency stage and Mbps during the speed stages.
            ShowUntil("ConnectingText: \"Connecting\"");
            ShowUntil("Speed/Label: \"ms\"");
            ShowUntil("Speed/Label: \"Mbps\"");
            string screen = RunSpeedTest();

            JalvevanResult row;
            using (var db = Db()) row = db.Table<JalvevanResult>().Single();
            Assert.True(row.Download > 0 && row.Upload > 0 && row.DownloadBytes > 0 && row.UploadBytes > 0);
            // 4001 is the chosen server's id, also seen as the findServerSuccess label.
            Assert.Equal(4001, row.ServerId);
            Assert.Equal("Loopback 1", row.ServerName);
            Assert.Equal(row.LatencyMS.ToString("0"), Value(screen, "PingHeader"));
            Assert.Equal(row.DownloadMbps.ToString("0.00"), Value(screen, "DownloadHeader"));
            Assert.Equal(row.UploadMbps.ToString("0.00"), Value(screen, "UploadHeader"));
            Assert.Contains("action=Test Complete - On Device", Hits());
            // The share button listens to saves once, though the start's dialogs hid and showed its page.
            Assert.Single(GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnSaved.GetInvocationList(), d => d.Target is GaugeShareButton);
        }

        [Fact]
        public void AFinishedStageCountsTheLiveValueDownOneStepEveryFifthOfASecond()
        {
            var speed = new GameObject("Speed").AddComponent<SpeedUpdater>();
            speed.Numbers = new GameObject("Numbers").AddComponent<TextMeshPro>();
            speed.Label = new GameObject("Label").AddComponent<TextMeshPro>();
            speed.Icons = new[] { new GameObject("Icon").AddComponent<SpriteRenderer>() };
            // One frame runs before the private fields are set through reflection.
            Engine.Step();
            // A download stage ended at 100 Mbps.
            Field(typeof(SpeedUpdater), "lastValue").SetValue(speed, 100f);
            Field(typeof(SpeedUpdater), "finishedStage").SetValue(speed, true);

            for (int i = 0; i < 30; i++) Engine.Step(1f / 60f);
            // Half a second: two steps of 10 to 20 % each.
            Assert.InRange(float.Parse(speed.Numbers.text), 64f, 81f);
        }

        [Fact]
        public void Job06_StopTestCancelsARunningTestWithoutSavingAResult()
        {
            StartServer();
            Launch();
            Run("click GoCircle");
            ShowUntil("Speed/Label: \"Mbps\"");

            // The stop button is clickable once a speed stage is live.
            Assert.Contains("Header/GaugeBackButton: \"Stop test\" [click]", Run("show"));
            Run("click GaugeBackButton");

            // The gauge fades out and a fresh one is ready to start.
            Await(() => !Run("show").Contains("Speed/"), "the gauge's live value gone");
            // A new gauge clone takes the old one's place and the stop button turns off.
            ShowUntil("GaugeComponent(Clone)/GoCircle:  [click]");
            ShowUntil("GaugeBackButton: \"Stop test\" [off]");
            // A further second gives any late save the time to happen before the table is checked.
            StepUntil(() => false, 1);
            using (var db = Db()) Assert.Empty(db.Table<JalvevanResult>());
            Assert.DoesNotContain("Test Complete", Hits());
        }

        [Fact]
        public void Job07_ATestAgainstAServerThatRefusesShowsTheErrorDialog()
        {
            int refused = FreePort();
            StartServer(1, o => o.RefusedPorts = new[] { refused });
            Launch();
            // The user picks the failing server (second row) on the server page.
            ClickLater("ServerName");
            ShowUntil("List row 1:");
            ClickLater("List row 1");
            ShowUntil("ServerLocation: \"Loopback 2\"");

            Run("click GoCircle");

            // The failed connection brings up the same retrying dialog as a missing config server,
            // with up to 15 of waiting.
            string screen = ShowUntil("ErrorDialog(Clone)/Body: \"Unable to connect to the server. Retrying...\"", 15);
            Assert.DoesNotContain("Gauge/", screen);
            Run("click ErrorDialog(Clone)/OK");
            // OK returns to a gauge that is ready to start, and no result is kept.
            ShowUntil("GoCircle:  [click]");
            using (var db = Db()) Assert.Empty(db.Table<JalvevanResult>());
            Assert.Contains("action=Test Fail", Hits());
        }

        [Fact]
        public void Job08_TheResultIsUploadedAndRemovedOrKeptWithItsFailureCountOnAnErrorAnswer()
        {
            StandInServer server = StartServer();
            Launch();
            RunSpeedTest();
            // Waits until the server holds one upload and analytics has reported it.
            Await(() => server.Uploads.Count == 1 && Hits().Contains("Test Complete - Uploaded"), "upload");

            JObject upload = JObject.Parse(server.Uploads[0]);
            string guid;
            using (var db = Db())
            {
                guid = db.Table<JalvevanResult>().Single().Guid;
                // After a successful upload JSONResult is empty, while the result itself stays in
                // JalvevanResult.
                Assert.Empty(db.Table<JSONResult>());
            }
            Assert.Equal(guid, (string)upload["guid"]);
            Assert.NotNull(upload["latency"]);
            Assert.True((long)upload["download"]["speed"] > 0);
            Assert.Equal("client", (string)upload["upload"]["primary"]);
            Assert.NotNull(upload["start"]["extended"]["networkProfile"]);
            // The uploaded speeds go to the result metrics 1-3, not to dimensions.
            string uploaded = Hits().Split('\n').First(h => h.Contains("action=Test Complete - Uploaded"));
            Assert.Contains("dimensions={}, metrics={1:", uploaded);

            // The upload server answers 400 to the next result: it stays stored with its failure counted.
            using (var refusing = new HttpStub(400))
            {
                settingsResultUpload endpoint = GlobalTestConfiguration.Instance.GetResultUploadConfig();
                // The endpoint in the configuration is pointed at the stub for the next run.
                endpoint.endpoint = refusing.Url + "upload";
                RunSpeedTest();
                Await(() => refusing.UserAgents.Length == 1, "the refused post");
                // Half a second more lets the failure be recorded before the tables are read.
                StepUntil(() => false, 0.5);
                using (var db = Db())
                {
                    JSONResult kept = db.Table<JSONResult>().Single();
                    Assert.NotEqual(guid, kept.Guid);
                    // The kept row belongs to the new result, not the uploaded one, and has one
                    // failure counted; both results stay stored.
                    Assert.Equal(1, kept.NumFailures);
                    Assert.Equal(2, db.Table<JalvevanResult>().Count());
                }
                // The first server got no second upload.
                Assert.Single(server.Uploads);
            }
        }
    }
}
