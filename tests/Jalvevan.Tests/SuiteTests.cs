/*
 * Runs the native test engine directly, without the screen, against the local test server.
 * TestRunner gets a small fixed config and one server. StartNextStage is then called once per
 * stage (latency, download, upload), and a Recorder collects the events the runner raises. Another
 * test cancels a running stage. A last test reaches the latency measurer by reflection to check
 * which of two servers it picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Xunit;
using Stage = Jalvevan.SharedSuite.ProgressListener.TestEvent;

namespace Jalvevan.Tests
{
    /// <summary>The native test engine through TestRunner and ServerLatencyMeasurer, against the stand-in test server (jobs 1, 5, 6, 7).</summary>
    public class SuiteTests : Harness
    {
        static settingsConfig Config()
        {
            // Stages last 1 s with two threads each; the per-connection cap is 100L << 30 = 107
            // 374 182 400 bytes.
            return new settingsConfig
            {
                latencySampleCount = 5, downloadDuration = 1, uploadDuration = 1, downloadThreadCount = 2, uploadThreadCount = 2,
                useMonotonicClock = true, downloadMaxBytesPerConnection = 100L << 30, uploadMaxBytesPerConnection = 100L << 30,
                dynamic = new settingsConfigDynamic { femaPeriod = 3, semaPeriod = 10, stopCount = 5, stopDelta = 2, endReportEnabled = true,
                    downloadMaxConnections = 2, uploadMaxConnections = 2, downloadConnScalingWindowSize = 65536, uploadConnScalingWindowSize = 65536 }
            };
        }

        static settingsServersServer Server(int port)
        {
            // The port doubles as the server id, and the url ends with a slash.
            return new settingsServersServer { id = port.ToString(), name = "Loopback", host = "127.0.0.1:" + port, url = "http://127.0.0.1:" + port + "/" };
        }

        // The runner's events as lines ("start Download", "progress Download", "end Download", "error Latency: ..."), and each end's reading.
        class Recorder
        {
            /// <summary>
            /// Events and Ends are both guarded by a lock on Events, because the test thread polls
            /// them while a stage is still adding to them.
            /// </summary>
            public readonly List<string> Events = new List<string>();
            public readonly List<(Stage evt, float latencyMs, float mbps, long bytes, long elapsed)> Ends = new List<(Stage, float, float, long, long)>();

            public Recorder(TestRunner runner)
            {
                runner.addStartHandler((evt, suite) => Add("start " + evt));
                runner.addProgressHandler((evt, suite, reading) => Add("progress " + evt));
                runner.addEndHandler((evt, suite, reading, config) =>
                {
                    // The reading goes into Ends before the end line is added, so once the count
                    // of end lines is n, Ends[n-1] is already there.
                    lock (Events) Ends.Add((evt, reading.AsLatencyMS(), reading.AsSpeedMbps(), reading.m_bytes, reading.m_elapsed));
                    Add("end " + evt);
                });
                runner.addErrorHandler((evt, suite, ex) => Add("error " + evt + ": " + ex.Message));
            }

            void Add(string line) { lock (Events) Events.Add(line); }

            /// <summary>
            /// An empty prefix counts every event.
            /// </summary>
            public int Count(string prefix) { lock (Events) return Events.Count(e => e.StartsWith(prefix)); }

            /// <summary>
            /// Every event except the progress lines, in arrival order.
            /// </summary>
            public string[] Distinct() { lock (Events) return Events.Where(e => !e.StartsWith("progress")).ToArray(); }
        }

        TestRunner Runner(int port, out Recorder recorder)
        {
            var runner = new TestRunner();
            // The client and packet-loss settings are empty objects and the last argument is null.
            runner.Init(Server(port), Config(), new settingsClient(), new settingsPacketLoss(), null);
            recorder = new Recorder(runner);
            return runner;
        }

        [Fact]
        public void ThreeStagesGiveLatencyDownloadAndUploadReadingsInOrder()
        {
            TestRunner runner = Runner(StartServer().TestPorts[0], out Recorder recorder);

            for (int stage = 1; stage <= 3; stage++)
            {
                runner.StartNextStage();
                // Each StartNextStage runs one stage; the wait ends when that stage's end arrives,
                // or at the first error, which then fails the order check below.
                Assert.True(Until(() => recorder.Count("end") == stage || recorder.Count("error") > 0), "stage " + stage);
            }

            Assert.Equal(new[] { "start Latency", "end Latency", "start Download", "end Download", "start Upload", "end Upload" }, recorder.Distinct());
            Assert.InRange(recorder.Ends[0].latencyMs, 0.001f, 50f); // microseconds from the engine, so a loopback ping is well under 50 ms
            foreach (var end in recorder.Ends.Skip(1))
            {
                // bytes per second from the engine: Mbps agrees with bytes over elapsed microseconds
                Assert.True(end.bytes > 0 && end.elapsed > 0, end.evt + " moved no bytes");
                // 8 × bytes / elapsed microseconds is megabits per second: 1 250 000 bytes in 1
                // 000 000 µs gives 10 Mbps, and the reading must lie between half and twice that.
                Assert.InRange(end.mbps, 0.5f * 8f * end.bytes / end.elapsed, 2f * 8f * end.bytes / end.elapsed);
            }
        }

        [Fact]
        public void CancelStageStopsARunningStageWithoutFurtherEvents()
        {
            TestRunner runner = Runner(StartServer().TestPorts[0], out Recorder recorder);
            runner.StartNextStage();
            Assert.True(Until(() => recorder.Count("end Latency") == 1));
            runner.StartNextStage();
            Assert.True(Until(() => recorder.Count("progress Download") > 0));

            runner.CancelStage();
            // The short sleep lets events already under way arrive before the count is taken.
            Thread.Sleep(50);
            int seen = recorder.Count("");
            Thread.Sleep(1200); // past the end of the 1 s stage

            // Not a single event arrives after that, neither the stage's end nor an error.
            Assert.Equal(seen, recorder.Count(""));
            Assert.True(recorder.Count("end Download") + recorder.Count("error") == 0, string.Join(", ", recorder.Distinct()));
        }

        [Fact]
        public void LatencyMeasurerPicksTheServerThatAnswersOverOneThatRefuses()
        {
            // The first server's port has no listener; the second is the running test server.
            settingsServersServer[] servers = { Server(FreePort()), Server(StartServer().TestPorts[0]) };
            // The measurer type is looked up by name through reflection; GetType with true throws
            // if the name isn't found.
            Type type = typeof(TestRunner).Assembly.GetType("Jalvevan.Server.ServerLatencyMeasurer", true);
            object measurer = Activator.CreateInstance(type, servers, Config());
            settingsServersServer chosen = null;
            long latency = 0;
            Exception failure = null;
            Action<settingsServersServer, long> finished = (server, micros) => { latency = micros; chosen = server; };
            Action<settingsServersServer, Exception> errored = (server, ex) => failure = ex;

            // Ping gets two delegates of its nested types, built from the lambdas' targets and
            // methods, and a sample count of 5.
            type.GetMethod("Ping").Invoke(measurer, new object[]
            {
                Delegate.CreateDelegate(type.GetNestedType("OnFinished"), finished.Target, finished.Method),
                Delegate.CreateDelegate(type.GetNestedType("OnErrored"), errored.Target, errored.Method), 5
            });

            Assert.True(Until(() => chosen != null || failure != null));
            Assert.Null(failure);
            Assert.Same(servers[1], chosen);
            // The latency comes in microseconds, so 1 to 50000 means up to 50 ms.
            Assert.InRange(latency, 1, 50000);
        }
    }
}
