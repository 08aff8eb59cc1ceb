/*
 * Turns the suite's progress callbacks into C# events raised for each test stage. progress maps
 * the current stage type to a TestEvent, raises the start event once per stage, and raises the
 * progress event for every reading. complete raises the end event and re-arms the start event for
 * the next stage. Start, progress and end handlers are called one by one, so a handler that throws
 * is logged and the rest still run. Error and IP lookup events are invoked directly. The last
 * latency, download and upload values are kept only for the log line written at each stage end.
 */
using System;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Util;

namespace Jalvevan.SharedSuite
{
    public class ProgressListener : IProgressListener
    {
        /// <summary>
        /// Stage named by the last start event; error events report it as well.
        /// </summary>
        private TestEvent currentTestEvent;
        /// <summary>
        /// True once the start event has fired for the current stage; complete clears it.
        /// </summary>
        private bool isEventReported;
        private float ping = 0;
        private float download = 0;
        private float upload = 0;
        /// <summary>
        /// Settings given at construction and passed unchanged to every end handler.
        /// </summary>
        private settingsConfig config;

        public enum TestEvent
        {
            Latency,
            Download,
            Upload
        }

        public delegate void TestEventEndHandler(TestEvent evt, Suite suite, Reading reading, settingsConfig config);
        public delegate void TestEventErrorHandler(TestEvent evt, Suite suite, JalvevanEngineException ex);
        public delegate void TestEventIpLookupHandler(string serverIp, IpInfo info);
        public delegate void TestEventProgressHandler(TestEvent evt, Suite suite, Reading reading);
        public delegate void TestEventStartHandler(TestEvent evt, Suite suite);

        public ProgressListener(settingsConfig config)
        {
            this.config = config;
        }

        /// <summary>
        /// Each event starts out holding an empty delegate, so Invoke and GetInvocationList never
        /// run on null.
        /// </summary>
        public event TestEventEndHandler TestEventEnded = delegate {};
        public event TestEventErrorHandler TestEventErrored = delegate {};
        public event TestEventIpLookupHandler TestEventIpLookup = delegate {};
        public event TestEventProgressHandler TestEventProgressed = delegate {};
        public event TestEventStartHandler TestEventStarted = delegate {};

        public override void progress(Suite suite, Reading reading)
        {
            if (!isEventReported)
            {
                var stageType = suite.getCurrentStageType();
                switch (stageType)
                {
                    case StageType.StageTypeLatency:
                        currentTestEvent = TestEvent.Latency;
                        break;
                    case StageType.StageTypeDownload:
                        currentTestEvent = TestEvent.Download;
                        break;
                    case StageType.StageTypeUpload:
                        currentTestEvent = TestEvent.Upload;
                        break;
                    default:
                        // For an unknown stage this raises an error, then still raises the start
                        // event with currentTestEvent left at its previous value.
                        TestEventErrored.Invoke(currentTestEvent, suite, new JalvevanEngineException(-1, "Unknown stage completed"));
                        break;
                }

                // Handlers are invoked one at a time from the invocation list so an exception in
                // one is logged and the others still run.
                Delegate[] delegates = TestEventStarted.GetInvocationList();
                foreach (var d in delegates)
                {
                    try
                    {
                        (d as TestEventStartHandler).Invoke(currentTestEvent, suite);
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.Log("Listener start method threw exception " + e.Message);
                    }
                }

                isEventReported = true;
            }

            {
                Delegate[] delegates = TestEventProgressed.GetInvocationList();
                foreach (var d in delegates)
                {
                    try
                    {
                        (d as TestEventProgressHandler).Invoke(currentTestEvent, suite, reading);
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.Log("Listener progress method threw exception " + e.Message);
                    }
                }

                if (suite.getCurrentStageType() == StageType.StageTypeLatency)
                {
                    // The latency reading is divided by 1000; for example, 25000 gives 25.
                    ping = (reading.m_latency / 1000.0f);
                }
                else if (suite.getCurrentStageType() == StageType.StageTypeDownload)
                {
                    // Multiplying by 8 and dividing by 1,000,000 turns a byte rate into megabits;
                    // for example, a bandwidth of 1,250,000 gives 10.0.
                    download = (8.0f * reading.m_bandwidth) / (1000 * 1000);
                }
                else if (suite.getCurrentStageType() == StageType.StageTypeUpload)
                {
                    upload = (8.0f * reading.m_bandwidth) / (1000 * 1000);
                }
            }
        }

        public override void complete(Suite suite, Reading reading)
        {
            Delegate[] delegates = TestEventEnded.GetInvocationList();
            foreach (var d in delegates)
            {
                try
                {
                    (d as TestEventEndHandler).Invoke(currentTestEvent, suite, reading, this.config);
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.Log("Listener end method threw exception " + e.Message);
                }
            }

            // Clearing the flag makes the first progress call of the next stage raise the start
            // event again.
            isEventReported = false;

            if (suite.getCurrentStageType() == StageType.StageTypeUpload)
            {
                // Packet counts are logged only when the finished stage is upload.
                UnityEngine.Debug.Log(string.Format("Packet loss sent {0}, received {1}", reading.m_numSentPackets, reading.m_numReceivedPackets));
            }
            UnityEngine.Debug.Log(string.Format("Test {0} finished with ping, download and upload as {1} ms, {2} Mbps, {3} Mbps", suite.getSuiteConfig().getServerConfig().m_host, ping, download, upload));
        }

        public override void ipLookupComplete(Suite suite, string serverIp, IpInfo ipInfo)
        {
            // If the lookup info or its internal part is missing, the call only logs, and no IP
            // lookup event is raised.
            if (ipInfo == null || ipInfo.m_internal == null)
            {
                UnityEngine.Debug.Log("ipLookupComplete with null info");
                return;
            }

            UnityEngine.Debug.Log(string.Format("ipLookupComplete returned with serverIp {0}, external {1} and internal ip {2}, internal interface {3}", serverIp, ipInfo.m_external, ipInfo.m_internal.m_ip, ipInfo.m_internal.m_interface));
            TestEventIpLookup.Invoke(serverIp, ipInfo);
        }

        public override void error(Suite suite, Error error)
        {
            UnityEngine.Debug.Log(string.Format("Error running shared suite with code {0} and message {1}", error.m_code, error.m_description));
            TestEventErrored.Invoke(currentTestEvent, suite, new JalvevanEngineException(error.m_code, error.m_description));
        }

        public override void invalidTimestamp(Suite suite, InvalidTimestampNotice notice)
        {
            // Clock problems are reported as an error with code -1 and the clock type name as the
            // message.
            TestEventErrored.Invoke(currentTestEvent, suite, new JalvevanEngineException(-1, notice.m_clockType.ToString()));
        }

        public void removeAllListeners()
        {
            // Assigning empty delegates drops every subscriber and keeps the events non-null.
            TestEventErrored = delegate {};
            TestEventStarted = delegate {};
            TestEventEnded = delegate {};
            TestEventProgressed = delegate {};
            TestEventIpLookup = delegate {};
        }
    }
}
