/*
 * Builds and owns one test suite run against a chosen server. Init stores the inputs, creates a
 * new test id and progress listener, and announces the runner with an ENGINE_INIT message. It then
 * turns the server, packet loss, dynamic algorithm, latency, download, upload and clock settings
 * into a SuiteConfig and creates the Suite. Callers attach handlers through the add and remove
 * methods and drive the test stage by stage with StartNextStage. CancelStage and removeAllHandlers
 * detach the listener again.
 */
using System;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Store.DataModel;
using Jalvevan.Util;
using Prime31.MessageKit;

namespace Jalvevan.SharedSuite
{
    public class TestRunner
    {
        /// <summary>
        /// Created by Init and null until then.
        /// </summary>
        private Suite suite;
        private ProgressListener listener;

        public TestRunner()
        {

        }

        public string TestGuid { get; protected set; }
        public settingsServersServer Server { get; protected set; }
        public settingsConfig Config { get; protected set; }
        public settingsClient Client { get; protected set; }
        public GPSLocation Location { get; protected set; }

        public void Init(settingsServersServer server, settingsConfig config, settingsClient client, settingsPacketLoss packetLoss, GPSLocation location)
        {
            Server = server;
            Config = config;
            Client = client;
            Location = location;

            // Each Init call makes a new id, which also becomes the suite's uuid.
            TestGuid = System.Guid.NewGuid().ToString();
            listener = new ProgressListener(config);

            // The listener already exists when this message is posted, so receivers can add
            // handlers straight away.
            MessageKit<TestRunner>.post(EngineEvent.ENGINE_INIT, this);

            SuiteConfig suiteConfig = new SuiteConfig();
            suiteConfig.setUuid(TestGuid);
            // The host string is split into host name and port, and the port is narrowed to ushort
            // for ServerConfig.
            Pair<string, int> urlAndPort = Url.getUrlPort(server.host);
            ServerConfig serverConfig = new ServerConfig(server.url, urlAndPort.First(), (ushort)urlAndPort.Second());
            suiteConfig.setServerConfig(serverConfig);

            bool enabled = packetLoss.enabled;
            uint sampleCount = ((uint)packetLoss.sampleCount);
            // Converts milliseconds to microseconds; for example, 50 ms becomes 50000.
            Int64 delayUS = packetLoss.delayMS * 1000L;

            // The packet loss stage is configured only when it is enabled and at least one sample
            // is requested.
            if (enabled && sampleCount > 0)
            {
                PacketLossStageConfig packetLossConfig = new PacketLossStageConfig(sampleCount, delayUS);
                suiteConfig.setPacketLossConfig(packetLossConfig);
            }

            // Maximum connection counts are cast to byte, and the dynamic periods and stop values
            // to UInt16, so the settings must fit those ranges.
            ConnectionScalingConfig downConfig = new ConnectionScalingConfig(config.dynamic.enableDownloadConnScaling,
                config.dynamic.downloadConnScalingWindowSize, (System.Byte)config.dynamic.downloadMaxConnections);
            ConnectionScalingConfig upConfig = new ConnectionScalingConfig(config.dynamic.enableUploadConnScaling,
                config.dynamic.uploadConnScalingWindowSize, (System.Byte)config.dynamic.uploadMaxConnections);
            DynamicAlgConfig dynamicConfig = new DynamicAlgConfig((System.UInt16)config.dynamic.femaPeriod,
                (System.UInt16)config.dynamic.semaPeriod, (System.UInt16)config.dynamic.stopCount,
                (System.UInt16)config.dynamic.stopDelta, config.dynamic.endStopEnabled, config.dynamic.endReportEnabled,
                upConfig, downConfig, config.dynamic.loggingEnabled, config.dynamic.stopUseAverage);
            suiteConfig.setDynamicAlgConfig(dynamicConfig);

            // Ping test configuration.
            System.UInt32 latencySampleCount = ((System.UInt32)config.latencySampleCount);
            int resultTypeIdx = 0; 
            // A latencyAlgorithm that is not a number falls back to 0; for example, "2" selects
            // the LatencyResultType with value 2.
            resultTypeIdx = int.TryParse(config.latencyAlgorithm, out resultTypeIdx) ? resultTypeIdx : 0;
            LatencyResultType resultType = (LatencyResultType)resultTypeIdx;
            StageConfig pingStageConfig = new LatencyStageConfig(resultType, latencySampleCount, (System.Byte)10);
            suiteConfig.addStageConfig(pingStageConfig);

            // Download Test Configuration
            System.Int64 downloadMax = config.downloadMaxBytesPerConnection;
            int downloadDuration = config.downloadDuration;
            int dThreadCount = config.downloadThreadCount;
            // The duration is passed twice: once through Convert.ToByte, which throws
            // OverflowException outside 0–255, and once cast to UInt16. The thread count goes
            // through the same checked conversion.
            StageConfig downloadStageConfig = new StageConfig(StageType.StageTypeDownload,
                                                      Convert.ToByte(downloadDuration), (UInt16)downloadDuration,
                                                      downloadMax, downloadMax,
                                                      Convert.ToByte(dThreadCount));
            suiteConfig.addStageConfig(downloadStageConfig);

            //Upload Test Configuration
            System.Int64 uploadMax = config.uploadMaxBytesPerConnection;
            int uploadDuration = config.uploadDuration;
            Int32 uThreadCount = config.uploadThreadCount;
            bool serverMeasureUp = config.enableServerUploadMeasurement;
            StageConfig uploadStageConfig = new StageConfig(StageType.StageTypeUpload, 
                                                            Convert.ToByte(uploadDuration), (UInt16)uploadDuration,
                                                            uploadMax, uploadMax,
                                                            Convert.ToByte(uThreadCount));
            // When server measurement is enabled, the upload stage takes its primary bandwidth
            // measurement from the server.
            if (serverMeasureUp)
            {
                uploadStageConfig.m_primaryMeasureMethod = BandwidthMeasureMethod.BandwidthMeasureMethodServer;
            }
            suiteConfig.addStageConfig(uploadStageConfig);

            SystemClock wallClock = new SystemClock();
            // Throughput timing uses the monotonic clock by default and switches to the system
            // clock only when useMonotonicClock is false.
            ThroughputClockType throughputType = ThroughputClockType.ThroughputClockTypeMonotonic;
            bool useMonotonicClock = config.useMonotonicClock;
            if (!useMonotonicClock)
            {
                throughputType = ThroughputClockType.ThroughputClockTypeSystem;
            }
            SuiteClock suiteClock = new SuiteClock(throughputType, wallClock);
            SocketFactory socketFactory = new SocketFactory();
            ThreadFactory threadFactory = new ThreadFactory();

            suite = Suite.create(suiteConfig, socketFactory, suiteClock, threadFactory);
            // The suite reports to a SmoothingProgressListener that wraps this runner's listener,
            // so handlers added later through the add methods subscribe to the same object.
            suite.setProgressListener(new SmoothingProgressListener(listener));
        }

        /// <summary>
        /// The add and remove methods need Init first; before it, listener is null and they throw
        /// NullReferenceException.
        /// </summary>
        public void addStartHandler(ProgressListener.TestEventStartHandler handler)
        {
            listener.TestEventStarted += handler;
        }

        public void addProgressHandler(ProgressListener.TestEventProgressHandler handler)
        {
            listener.TestEventProgressed += handler;
        }

        public void addEndHandler(ProgressListener.TestEventEndHandler handler)
        {
            listener.TestEventEnded += handler;
        }

        public void addErrorHandler(ProgressListener.TestEventErrorHandler handler)
        {
            listener.TestEventErrored += handler;
        }

        public void addIpLookupHandler(ProgressListener.TestEventIpLookupHandler handler)
        {
            listener.TestEventIpLookup += handler;
        }

        public void removeStartHandler(ProgressListener.TestEventStartHandler handler)
        {
            listener.TestEventStarted -= handler;
        }

        public void removeProgressHandler(ProgressListener.TestEventProgressHandler handler)
        {
            listener.TestEventProgressed -= handler;
        }

        public void removeEndHandler(ProgressListener.TestEventEndHandler handler)
        {
            listener.TestEventEnded -= handler;
        }

        public void removeErrorHandler(ProgressListener.TestEventErrorHandler handler)
        {
            listener.TestEventErrored -= handler;
        }

        /// <summary>
        /// Both null checks let this run before Init. It empties every listener event and unhooks
        /// the suite's progress listener.
        /// </summary>
        public void removeAllHandlers()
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

        public void StartNextStage()
        {
            // There is no null check here, so Init must have run.
            suite.startNextStage();
        }

        public void CancelStage()
        {
            if (suite != null)
            {
                // Cancels the running stage, then clears the suite's progress listener.
                suite.cancelStage();
                suite.setProgressListener(null);
            }
        }

        public Suite GetSuite()
        {
            // Returns null before Init.
            return suite;
        }

    }
}
