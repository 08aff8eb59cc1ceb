/*
 * Finds the lowest-latency server by running one latency suite per server, one server after
 * another. ping builds a suite for servers[testedServersIndex] using the sample count and
 * algorithm from config, then returns. The listener callbacks move the index forward and call ping
 * again, so the chain is driven by test events rather than by a loop. Each ended test may replace
 * selectedServer and lowestLatency. The chain stops with finished once numPings tests have ended
 * or the index has reached TOTAL_TRIES. Running past the end of the array gives finished with the
 * best server so far, or errored if none was chosen. Cancel sets a flag that makes any later
 * callback return at once.
 */
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Util;
using System;

namespace Jalvevan.Server
{
    internal class ServerLatencyMeasurer
    {
        public delegate void OnErrored(settingsServersServer server, Exception ex);
        public delegate void OnFinished(settingsServersServer server, long latency);
        private Suite suite;
        private ProgressListener listener;
        private settingsServersServer[] servers;
        private settingsConfig config;
        private settingsServersServer selectedServer;
        /// <summary>
        /// Starts at MaxValue so any reading below it becomes the first best result.
        /// </summary>
        private long lowestLatency = long.MaxValue;
        /// <summary>
        /// Serves as the try count for the latency stage and also as a cap on both the server index
        /// and the error count.
        /// </summary>
        private const int TOTAL_TRIES = 10;
        /// <summary>
        /// Counts tests across all servers; it is compared with numPings when a test ends and with
        /// TOTAL_TRIES when a test errors.
        /// </summary>
        private int testedServersCount;
        /// <summary>
        /// Position in servers of the server under test; it only moves forward.
        /// </summary>
        private int testedServersIndex;
        private bool cancelled;

        public ServerLatencyMeasurer(settingsServersServer[] servers, settingsConfig config)
        {
            this.servers = servers;
            this.config = config;
        }

        /// <summary>
        /// numPings is how many ended tests stop the search early. For example, with 5 servers and
        /// numPings 3 and no errors, the third ended test calls finished with two servers still
        /// untested.
        /// </summary>
        public void Ping(OnFinished finished, OnErrored errored, int numPings)
        {
            ping(finished, errored, numPings);
        }

        private void ping(OnFinished finished, OnErrored errored, int numPings)
        {
            if (servers == null || config == null)
            {
                errored(null, new Exception("No servers or config found"));
                return;
            }
            // Past the end of the list, a null selectedServer means no ended test produced a
            // reading below the starting value.
            if (testedServersIndex >= servers.Length)
            {
                if (selectedServer == null)
                {
                    errored(null, new Exception("No servers responded"));
                }
                else
                {
                    finished(selectedServer, lowestLatency);
                }
                return;
            }

            settingsServersServer currentServer = servers[testedServersIndex];
            SuiteConfig suiteConfig = new SuiteConfig();
            Pair<string, int> hostport = Url.getUrlPort(currentServer.host);
            // The host field is split into a name and a port, and the port is narrowed to ushort
            // for ServerConfig.
            ServerConfig serverConfig = new ServerConfig(string.Empty, hostport.First(), (ushort)hostport.Second());
            suiteConfig.setServerConfig(serverConfig);

            uint sampleCount = (uint)config.latencySampleCount;
            int algorithm;
            // A missing or non-numeric latencyAlgorithm falls back to 0, and the number is cast
            // straight to LatencyResultType without a range check.
            algorithm = !int.TryParse(config.latencyAlgorithm, out algorithm) ? 0 : algorithm;
            LatencyResultType resultType = (LatencyResultType)algorithm;
            StageConfig stage1Config = new LatencyStageConfig(resultType, sampleCount, TOTAL_TRIES);
            suiteConfig.addStageConfig(stage1Config);
            bool useMonotonicClock = config.useMonotonicClock;
            SuiteClock suiteClock = new SuiteClock(useMonotonicClock ? ThroughputClockType.e_monotonic : ThroughputClockType.e_system,
                                                   new SystemClock());
            SocketFactory socketFactory = new SocketFactory();
            ThreadFactory threadFactory = new ThreadFactory();
            suite = Suite.create(suiteConfig, socketFactory, suiteClock, threadFactory);

            listener = new ProgressListener(config);
            // The handlers capture currentServer, so each suite's result is credited to the server
            // it was built for, even after the fields move on.
            listener.TestEventEnded += (evt, st, reading, cfg) =>
            {
                if (cancelled)
                {
                    return;
                }
                long resultLatency = reading.m_latency;
                // Strict less-than means that on a tie the earlier server keeps the selection.
                if (resultLatency < lowestLatency)
                {
                    lowestLatency = resultLatency;
                    selectedServer = currentServer;
                }
                testedServersCount++;
                if (testedServersCount >= numPings || testedServersIndex >= TOTAL_TRIES)
                {
                    finished(selectedServer, lowestLatency);
                }
                else
                {
                    testedServersIndex++;
                    // Starts the next suite; suite and listener fields are replaced, so Cancel and
                    // RemoveAllListeners reach only the newest pair.
                    ping(finished, errored, numPings);
                }
            };
            listener.TestEventErrored += (evt, st, ex) =>
            {
                if (cancelled)
                {
                    return;
                }
                // An errored server moves the search on without touching the best result; only
                // when the count has reached TOTAL_TRIES does the error go to the caller with the
                // failing server.
                if (testedServersCount >= TOTAL_TRIES)
                {
                    errored(currentServer, ex);
                }
                else
                {
                    testedServersIndex++;
                    ping(finished, errored, numPings);
                    testedServersCount++;
                }
            };
            suite.setProgressListener(listener);
            // Starts the stage and returns at once; results arrive later through the listener.
            suite.startNextStage();
        }

        public bool IsCancelled()
        {
            return cancelled;
        }

        public void Cancel()
        {
            // The flag is set before the stage is cancelled, so callbacks from the cancelled stage
            // return early.
            cancelled = true;
            if (suite != null)
            {
                suite.cancelStage();
                suite.setProgressListener(null);
            }
        }

        public void RemoveAllListeners()
        {
            if (listener != null)
            {
                listener.removeAllListeners();
            }
            if (suite != null)
            {
                suite.setProgressListener(null);
            }
        }
    }
}
