/*
 * Builds a JSONResult for one speed test run and saves it step by step. The constructor subscribes
 * to engine init and gauge cancel. On each engine init, addHandlers attaches end, error and IP
 * lookup handlers to the test runner and creates a fresh CollectorContext. Each handler copies the
 * current context into a local and submits its work to a single-thread executor. The tasks must
 * run in submission order: the start task calls SaveResult and sets Start, later tasks call
 * UpdateResult or read Start, and the Upload end or an error posts COMPLETED. Two volatile flags
 * are shared between the caller and the executor.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using Assets.Jalvevan.Result;
using Assets.Jalvevan.Util;
using Executors;
using Jalvevan.Result;
using Jalvevan.Util;
using UnityEngine;
using NetworkInterface = System.Net.NetworkInformation.NetworkInterface;
using NetworkInterfaceType = System.Net.NetworkInformation.NetworkInterfaceType;

namespace Jalvevan {

    public class ResultDataCollectorStandalone : ResultDataCollector {

        /// <summary>
        /// Depth limit passed to every AsJSON call in this class.
        /// </summary>
        private static int MAX_DEPTH = 5;

        /// <summary>
        /// Windows IP Helper library; the two imports below find the local interface index used to
        /// reach a given address.
        /// </summary>
        private const string IPHLPAPI = "iphlpapi.dll";

        /// <summary>
        /// The native function takes an IPv4 address as a UInt32 in network byte order, writes the
        /// index to its out parameter, and returns an error code (0 on success).
        /// </summary>
        [DllImport(IPHLPAPI, EntryPoint = "GetBestInterface")]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern UInt32 GetBestInterface([MarshalAs(UnmanagedType.U4)]UInt32 ipAddress, [Out]out int index);

        /// <summary>
        /// Used for addresses that are not IPv4.
        /// </summary>
        [DllImport(IPHLPAPI, EntryPoint = "GetBestInterfaceEx")]
        private static extern UInt32 GetBestInterfaceEx(byte[] ipAddress, out int index);

        /// <summary>
        /// Replaced in addHandlers when tasks are still queued from a previous run.
        /// </summary>
        private IExecutor executor = new SingleThreadExecutor(ShutdownMode.FinishAll);
        /// <summary>
        /// Set by AppSuspended, cleared at each run start, and copied by onEnd when it submits its
        /// task.
        /// </summary>
        private volatile bool wasSuspended;
        /// <summary>
        /// Set true inside the start task, and set false by onCancel, onError and each onEnd call
        /// (not only Upload).
        /// </summary>
        private volatile bool isCollectionInProgress;
        /// <summary>
        /// The current run. Handlers copy it before submitting, so a new run replacing it does not
        /// redirect tasks that are already queued.
        /// </summary>
        private CollectorContext context;
        private string userId;
        private string appName;
        private ResultDevice device;
        private JSONObject appInfo;
        private JSONObject systemInfo;

        public ResultDataCollectorStandalone(string userId, string appName, ResultDevice device, JSONObject appInfo, JSONObject systemInfo) {
            Prime31.MessageKit.MessageKit<SharedSuite.TestRunner>.addObserver(EngineEvent.ENGINE_INIT, addHandlers);
            Prime31.MessageKit.MessageKit.addObserver(AnimEvent.ANIM_GAUGE_CANCEL, onCancel);

            this.userId = userId;
            this.appName = appName;
            this.device = device;
            this.appInfo = appInfo;
            this.systemInfo = systemInfo;
        }

        private void onCancel() {
            isCollectionInProgress = false;
        }

        public void AppSuspended() {
            wasSuspended = true;
        }

        public bool IsDataCollectionInProgress() {
            return isCollectionInProgress;
        }

        /// <summary>
        /// If tasks remain queued, the executor is shut down with the FinishAll mode it was created
        /// with, and new work goes to a fresh executor.
        /// </summary>
        private void addHandlers(SharedSuite.TestRunner testRunner) {
            if (executor.GetQueueSize() > 0) {
                executor.Shutdown();
                executor = new SingleThreadExecutor(ShutdownMode.FinishAll);
            }
            testRunner.addEndHandler(onEnd);
            testRunner.addErrorHandler(onError);
            testRunner.addIpLookupHandler(onIpLookup);

            // The runner's TestGuid becomes the result Guid, which ties the saved record to this
            // run.
            var result = new Store.DataModel.JSONResult();
            result.Guid = testRunner.TestGuid;

            context = new CollectorContext();
            context.Server = testRunner.Server;
            context.Config = testRunner.Config;
            context.Client = testRunner.Client;
            context.Location = testRunner.Location;
            context.JSON = result;
            context.PacketLoss = new ResultPacketLoss();

            // Suspension is tracked per run, so it is reset before any of this run's end handlers
            // can copy it.
            wasSuspended = false;
            // Copied now, like the other handlers do, so a task still queued when a new run starts
            // writes into its own run.
            CollectorContext taskCollector = context;
            executor.Submit(new CollectorCallable(delegate {
                // The flag is set when the task runs, not when it is submitted.
                isCollectionInProgress = true;
                var json = taskCollector.JSON;

                var app = new ResultApp();
                updateApp(app);
                var appJson = ObjectExtension.AsJSON(app, MAX_DEPTH);
                // The app and system JSON given to the constructor are nested under "unityInfo".
                appJson.AddField("unityInfo", appInfo);

                json.App = appJson.Print();
                json.AppVersion = app.version;

                var deviceJson = ObjectExtension.AsJSON(device, MAX_DEPTH);
                deviceJson.AddField("unityInfo", systemInfo);

                json.Device = deviceJson.Print();
                json.DeviceId = device.id;

                var user = new ResultUser();
                updateUser(user);
                json.User = ObjectExtension.AsJSON(user, MAX_DEPTH).Print();

                var config = ResultDataCollectorHelper.CreateResultConfig(GlobalTestConfiguration.Instance.ConfigRetrievedTime, taskCollector.Config, taskCollector.Client);
                json.Config = ObjectExtension.AsJSON(config, MAX_DEPTH).Print();

                var startEnd = new ResultStartEnd();
                updateStartEnd(startEnd, taskCollector.Location, true);
                taskCollector.Start = startEnd;
                // `result` is the same object as taskCollector.JSON, because context.JSON was set
                // to it above.
                result.Start = ObjectExtension.AsJSON(startEnd, MAX_DEPTH).Print();

                // SaveResult creates the stored record. Every later task calls UpdateResult on it,
                // so this task must run before them.
                GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().SaveResult(json);
                return taskCollector;
            }));
        }

        /// <summary>
        /// Writes the runner's IP lookup into Start.network and rewrites json.Start. It relies on
        /// the start task, queued earlier, having already set taskCollector.Start.
        /// </summary>
        private void onIpLookup(string serverIp, SharedSuite.Generated.IpInfo info) {
            var taskCollector = context;

            // The values are read on the caller's thread, before the task is queued.
            var externalAddress = info.m_external;
            var internalAddress = info.m_internal.m_ip;
            var interfaceName = info.m_internal.m_interface;

            executor.Submit(new CollectorCallable(delegate {
                var json = taskCollector.JSON;

                taskCollector.Start.network.deviceIpAddress = internalAddress;
                taskCollector.Start.network.interfaceName = interfaceName;
                taskCollector.Start.network.externalIpAddress = externalAddress;

                json.Start = ObjectExtension.AsJSON(taskCollector.Start, MAX_DEPTH).Print();
                GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().UpdateResult(json);
                return taskCollector;
            }));
        }

        /// <summary>
        /// Adds the exception to the run's list, serializes the whole list into json.Exceptions,
        /// and posts COMPLETED. This task does not call the persistence manager.
        /// </summary>
        private void onError(SharedSuite.ProgressListener.TestEvent evt, SharedSuite.Generated.Suite suite, JalvevanEngineException ex) {
            isCollectionInProgress = false;

            var exception = ex;
            var taskCollector = context;
            executor.Submit(new CollectorCallable(delegate {
                var json = taskCollector.JSON;
                taskCollector.Exceptions.Add(exception);
                json.Exceptions = ObjectExtension.AsJSON(taskCollector.Exceptions, MAX_DEPTH).Print();
                
                Prime31.MessageKit.MessageKit<Store.DataModel.JSONResult>.post(ResultDataCollectorEvent.COMPLETED, json);
                return taskCollector;
            }));
        }

        /// <summary>
        /// Called once per phase: Latency, Download, then Upload. Upload is treated as the last phase;
        /// it writes packet loss, End and exceptions, saves, and posts message 91.
        /// </summary>
        private void onEnd(SharedSuite.ProgressListener.TestEvent evt, SharedSuite.Generated.Suite suite, SharedSuite.Generated.Reading reading, Server.Config.Generated.settingsConfig config) {
            // Throughput JSON and packet counts are built from the reading on the caller's thread;
            // the queued task only decides where they go.
            isCollectionInProgress = false;

            // Computed for every phase. It is stored for Latency, or at Upload only if no ping
            // section was written.
            var latency = new ResultLatency();
            latency.jitter = ReadingExtension.AsJitterMS(reading);
            latency.minimum = ReadingExtension.AsLatencyMS(reading);

            var throughputJSON = string.Empty;
            long packets = 0;
            // Download supplies sent packets and Upload supplies received packets; together they
            // fill PacketLoss. Latency leaves packets at 0 and the throughput JSON empty.
            if ((evt == SharedSuite.ProgressListener.TestEvent.Download)) {
                packets = reading.m_numSentPackets;
                throughputJSON = ResultDataCollectorHelper.CreateResultThroughputJSON(MAX_DEPTH, reading, suite.getSuiteConfig().getDynamicAlgConfig().m_downloadScalingConfig).Print();
                
            } else if ((evt == SharedSuite.ProgressListener.TestEvent.Upload)) {
                packets = reading.m_numReceivedPackets;
                var uploadJson = ResultDataCollectorHelper.CreateUploadSection(MAX_DEPTH, reading, suite, config);
                throughputJSON = uploadJson.Print();
            }

            var interfaceInfo = suite.getInterfaceInfo();
            var internalAddress = interfaceInfo.m_ip;
            var interfaceName = interfaceInfo.m_interface;

            CollectorContext taskCollector = context;
            // Copied now, since a new run resets the flag before this run's Upload task may run.
            bool minimized = wasSuspended;
            executor.Submit(new CollectorCallable(delegate {
                var json = taskCollector.JSON;
                // The Latency phase only sets json.Latency. It reaches storage at the next
                // UpdateResult, from Download or Upload.
                if (evt == SharedSuite.ProgressListener.TestEvent.Latency) {
                    json.Latency = ObjectExtension.AsJSON(latency, MAX_DEPTH).Print();
                } else if (evt == SharedSuite.ProgressListener.TestEvent.Download) {
                    json.Download = throughputJSON;
                    taskCollector.PacketLoss.sent = packets;
                    GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().UpdateResult(json);
                } else if (evt == SharedSuite.ProgressListener.TestEvent.Upload) {
                    if (json.Latency == null) {
                        json.Latency = ObjectExtension.AsJSON(latency, MAX_DEPTH).Print();
                    }
                    json.Upload = throughputJSON;
                    taskCollector.PacketLoss.received = packets;
                    // Example: 1000 sent (Download) and 980 received (Upload) are serialized
                    // together as one PacketLoss section.
                    json.PacketLoss = ObjectExtension.AsJSON(taskCollector.PacketLoss, MAX_DEPTH).Print();

                    var endStartEnd = new ResultStartEnd();
                    // false skips the best-interface lookup, so the End network has no matched
                    // adapter.
                    updateStartEnd(endStartEnd, taskCollector.Location, false);

                    endStartEnd.device = new ResultEndDevice();
                    // true if AppSuspended was called between this run's start and its upload's end.
                    endStartEnd.device.minimized = minimized;

                    // The end network's device address and interface name come from the suite's
                    // interface info, not from NetworkUtil.
                    endStartEnd.network.deviceIpAddress = internalAddress;
                    endStartEnd.network.interfaceName = interfaceName;

                    json.End = ObjectExtension.AsJSON(endStartEnd, MAX_DEPTH).Print();

                    // With no exceptions, Exceptions is explicitly set to null, so the final
                    // UpdateResult stores no exceptions section.
                    if (taskCollector.Exceptions.Count > 0) {
                        json.Exceptions = ObjectExtension.AsJSON(taskCollector.Exceptions, MAX_DEPTH).Print();
                    } else {
                        json.Exceptions = null;
                    }

                    GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().UpdateResult(json);
                    Prime31.MessageKit.MessageKit<Store.DataModel.JSONResult>.post(ResultDataCollectorEvent.COMPLETED, json);
                }
                return taskCollector;
            }));
        }

        /// <summary>
        /// Fills one Start or End section: network info, location, a Unix timestamp, the time zone
        /// and extended IP properties.
        /// </summary>
        private void updateStartEnd(ResultStartEnd startEnd, Store.DataModel.GPSLocation location, bool collectAdditionalInfo) {
            startEnd.network = new ResultNetwork();
            updateNetwork(startEnd.network, collectAdditionalInfo);
            startEnd.location = location;
            startEnd.timestamp = ResultDataCollectorHelper.UnixTimeStampUTC(DateTime.Now).ToString();
            startEnd.timezone = new ResultTimezone();
            startEnd.timezone.name = TimeZone.CurrentTimeZone.StandardName;
            // The offset is in seconds and includes daylight saving at this moment (UTC+2 gives
            // "7200"), while the name is always the standard-time name.
            startEnd.timezone.offset = Convert.ToString(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalSeconds);
            updateExtended(startEnd);
        }

        private void updateUser(ResultUser user) {
            user.userId = userId;
        }

        private void updateExtended(ResultStartEnd startEnd) {
            var extended = new ResultExtended();

            extended.networkProfile = IPGlobalProperties.GetIPGlobalProperties();
            startEnd.extended = extended;
        }

        /// <summary>
        /// Example: on Wifi, connType is 2, connection is 2 (the enum value) and
        /// connectionDetailedType is "Wifi"; on Ethernet they are 2, 19 and "Ethernet".
        /// </summary>
        private void updateNetwork(ResultNetwork network, bool collectAdditionalInfo) {

            network.deviceIpAddressV4 = NetworkUtil.GetLocalIp(true);
            network.deviceIpAddressV6 = NetworkUtil.GetLocalIp(false);
            network.connType = getConnectionType();
            network.connection = (int)NetworkUtil.GetConnectionType();
            network.connectionDetailedType = NetworkUtil.GetConnectionType().ToString();

            network.details = IPGlobalProperties.GetIPGlobalProperties();

            var adapters = NetworkInterface.GetAllNetworkInterfaces();
            network.adapters = adapters;
            var clientConfig = GlobalTestConfiguration.Instance.GetServerConfigClient();
            // Only the start section does the lookup, and only when a server-config client entry
            // exists. It looks for the adapter used to reach that entry's ip.
            if (collectAdditionalInfo && clientConfig != null) {
                // Get adapter
                var ip = clientConfig.ip;
                var interfaceIndex = -1;
                try {
                    var address = IPAddress.Parse(ip);
                    uint result = 0;
                    if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                        // Ipv4: c# style bit converter is opposite of native function, so we have to pass native bits
                        result = GetBestInterface(BitConverter.ToUInt32(address.GetAddressBytes(), 0), out interfaceIndex);
                    } else {
                        result = GetBestInterfaceEx(address.GetAddressBytes(), out interfaceIndex);
                    }

                    // An adapter matches when its IPv4 index equals the index the native call
                    // returned.
                    if (!string.IsNullOrEmpty(ip) && interfaceIndex > -1)
                        foreach (var networkInterface in adapters) {
                            // don't get profile if this is a virtual adapter
                            if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;

                            if (networkInterface.GetIPProperties() == null) continue;
                            if (networkInterface.GetIPProperties().GetIPv4Properties() == null) continue;
                            if (networkInterface.GetIPProperties().GetIPv4Properties().Index != interfaceIndex)
                                // interface index should match
                                continue;
                            // The adapter is recorded only if it has at least one unicast address.
                            // The outer loop keeps running, so the last matching adapter wins.
                            foreach (var unicastAddress in networkInterface.GetIPProperties().UnicastAddresses) {
                                network.adapter = networkInterface;

                                break;
                            }
                        }
                } catch (Exception e) {
                    // A parse or interop failure is logged, and network.adapter is left unset.
                    Debug.Log(e);
                }
            }
        }

        private void updateApp(ResultApp app) {
            app.name = appName;
            app.storeVersion = AppVersion.VERSION;
        }

        /// <summary>
        /// Coarse code: 2 for Wifi or Ethernet, 0 for Unknown, 1 for every other type.
        /// </summary>
        private int getConnectionType() {
            var connectionType = NetworkUtil.GetConnectionType();
            switch (connectionType) {
                case Store.DataModel.NetworkConnectionType.ConnectionType.Wifi:
                case Store.DataModel.NetworkConnectionType.ConnectionType.Ethernet:
                    return 2;
                case Store.DataModel.NetworkConnectionType.ConnectionType.Unknown:
                    return 0;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Per-run state shared by that run's queued tasks.
        /// </summary>
        private class CollectorContext {
            public List<Exception> Exceptions = new List<Exception>();

            public Server.Config.Generated.settingsServersServer Server { get; set; }
            public Server.Config.Generated.settingsConfig Config { get; set; }
            public Server.Config.Generated.settingsClient Client { get; set; }
            public Store.DataModel.GPSLocation Location { get; set; }
            public ResultPacketLoss PacketLoss { get; set; }
            public ResultStartEnd Start { get; set; }
            public Store.DataModel.JSONResult JSON { get; set; }
        }

        /// <summary>
        /// Adapts a delegate to the executor's ICallable interface; Call runs the delegate and
        /// returns its context.
        /// </summary>
        private class CollectorCallable : ICallable<CollectorContext> {
            private Func<CollectorContext> deleg;

            public CollectorCallable(Func<CollectorContext> deleg
            ) {
                this.deleg = deleg;
            }

            public CollectorContext Call() {
                return deleg.Invoke();
            }
        }
    }

}
