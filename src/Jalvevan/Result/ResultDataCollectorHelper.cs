/*
 * Assembles the parts of a result report that describe the test settings and the measured
 * throughput. CreateResultConfig copies the dynamic-algorithm settings and the chosen server into
 * a ResultConfig tree, and it leaves out any stop or scaling block whose feature is off.
 * CreateUploadSection builds a client upload section and an optional server upload section through
 * CreateResultThroughputJSON, then names which of the two is primary.
 */
using System;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite.Generated;

namespace Jalvevan.Result
{
    public class ResultDataCollectorHelper
    {
        /// <summary>
        /// The timestamp is stored as a decimal string of Unix milliseconds, so 1970-01-01 00:00:02
        /// UTC becomes "2000".
        /// </summary>
        public static ResultConfig CreateResultConfig(DateTime timestamp, settingsConfig config, settingsClient client)
        {
            string timeStampStr = UnixTimeStampUTC (timestamp).ToString();
            settingsServersServer server = GlobalTestConfiguration.Instance.GetAutoSelectedServer ();

            // The server id falls back from the auto-selected server to the first entry of the
            // server list. It stays empty when neither exists.
            string serverId = string.Empty;
            if (server != null) {
                serverId = server.id;
            } else {
                settingsServers servers = GlobalTestConfiguration.Instance.GetServers ();
                if (servers != null) {
                    serverId = servers.server [0].id;
                }
            }

            // The stop block is null only when both endStopEnabled and endReportEnabled are false.
            // With stop off but report on, the block is still written, carrying stopEnabled false
            // and reportEnabled true. Each scaling block is null unless scaling is on for its
            // direction, so a block that is present always has enabled set to true.
            return new ResultConfig {
                server = new ResultServer { id = serverId },
                externalIp = client.ip,
                retrievedAt = timeStampStr,
                testMethod = "tcp",
                stop = (!config.dynamic.endStopEnabled && !config.dynamic.endReportEnabled) ?
                    null : new ResultStopConfig {
                        femaPeriod = config.dynamic.femaPeriod,
                        semaPeriod = config.dynamic.semaPeriod,
                        stopCount = config.dynamic.stopCount,
                        stopDelta = config.dynamic.stopDelta,
                        stopEnabled = config.dynamic.endStopEnabled,
                        reportEnabled = config.dynamic.endReportEnabled,
                        loggingEnabled = config.dynamic.loggingEnabled,
                        useAverageForStopCalculation = config.dynamic.stopUseAverage
                    },
                download = new ResultThroughputConfig {
                    startConns = config.downloadThreadCount,
                    scaling = (!config.dynamic.enableDownloadConnScaling) ?
                        null : new ResultScalingConfig {
                            enabled = config.dynamic.enableDownloadConnScaling,
                            minLatencyToEnable = config.dynamic.downloadConnScalingMinLatency,
                            minBandwidthToEnable = config.dynamic.downloadConnScalingMinBandwidth,
                            estimatedWindowSize = config.dynamic.downloadConnScalingWindowSize,
                            maxConnections = config.dynamic.downloadMaxConnections
                        }
                },
                upload = new ResultThroughputConfig {
                    startConns = config.uploadThreadCount,
                    scaling = (!config.dynamic.enableUploadConnScaling) ?
                        null : new ResultScalingConfig {
                            enabled = config.dynamic.enableUploadConnScaling,
                            minLatencyToEnable = config.dynamic.uploadConnScalingMinLatency,
                            minBandwidthToEnable = config.dynamic.uploadConnScalingMinBandwidth,
                            estimatedWindowSize = config.dynamic.uploadConnScalingWindowSize,
                            maxConnections = config.dynamic.uploadMaxConnections
                        }
                }
            };
        }

        /// <summary>
        /// Writes bytes, elapsed and speed from the reading. It adds a "stop" object only if the
        /// dynamic stop fired, holding the values captured at that moment. It adds a "scaling"
        /// object with the final connection count only when scalingConfig is enabled. Every AsJSON
        /// call receives the same max_depth.
        /// </summary>
        public static JSONObject CreateResultThroughputJSON(int max_depth, Reading reading, ConnectionScalingConfig scalingConfig)
        {
            JSONObject json = new ResultThroughput {
                bytes = reading.m_bytes,
                elapsed = reading.m_elapsed,
                speed = reading.m_bandwidth
            }.AsJSON(max_depth);

            DynamicStopReading stop = reading.m_dynamicStop;
            if (stop.stopped) {
                json.AddField("stop",
                    new ResultThroughput {
                        bytes = stop.bytes,
                        elapsed = stop.elapsed,
                        speed = stop.bandwidth
                    }.AsJSON(max_depth)
                );
            }

            if (scalingConfig.m_enabled) {
                json.AddField("scaling",
                    new ResultScaling {
                        finalConns = reading.m_numConnections
                    }.AsJSON(max_depth)
                );
            }

            return json;
        }

        /// <summary>
        /// The client section is always written, and a server section appears only when the reading
        /// has a secondary reading. "primary" is "server" only when that secondary reading exists
        /// and enableServerUploadMeasurement is set, so the flag alone never points at a missing
        /// section. Both sections are built with the upload scaling config.
        /// </summary>
        public static JSONObject CreateUploadSection(int MAX_DEPTH, Reading reading, Suite suite, settingsConfig config)
        {
            bool shouldUseServerUpload = config.enableServerUploadMeasurement;
            JSONObject upload = new JSONObject();
            JSONObject client = CreateResultThroughputJSON(MAX_DEPTH, reading, suite.getSuiteConfig().getDynamicAlgConfig().m_uploadScalingConfig);
            upload.AddField("client", client);

            if (reading.m_secondaryReading != null) {
                JSONObject server = CreateResultThroughputJSON(MAX_DEPTH, reading.m_secondaryReading, suite.getSuiteConfig().getDynamicAlgConfig().m_uploadScalingConfig);
                upload.AddField("server", server);
                upload.AddField("primary", shouldUseServerUpload ? "server" : "client");
            } else {
                upload.AddField("primary", "client");
            }

            return upload;
        }

        /// <summary>
        /// ToUniversalTime treats a DateTime of unspecified kind as local time. The epoch
        /// subtraction ignores kind, and the cast drops fractions, so 1.9999 ms after the epoch
        /// gives 1.
        /// </summary>
        public static long UnixTimeStampUTC(DateTime time)
        {
            TimeSpan t = (time.ToUniversalTime() - new DateTime(1970, 1, 1));
            return (long)t.TotalMilliseconds;
        }

        /// <summary>
        /// Every stage is checked, and the last upload stage found decides the result; with no
        /// upload stage the answer is false. For the stages [upload measured by server, upload
        /// measured by client] it returns false.
        /// </summary>
        public static bool GetServerUploadEnabled(VectorStageConfig configs) {
            bool serverUploadEnabled = false;
            foreach (var cfg in configs) {
                if (cfg.m_stage == StageType.StageTypeUpload) {
                    serverUploadEnabled = cfg.m_primaryMeasureMethod == BandwidthMeasureMethod.BandwidthMeasureMethodServer;
                }
            }
            return serverUploadEnabled;
        }
    }
}
