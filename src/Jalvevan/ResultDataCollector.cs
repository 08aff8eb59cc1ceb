/*
 * Collects the results of one test run into a single JSONResult and hands it back through the
 * onFinished callback. The constructor subscribes to engine-init and gauge-cancel messages. Each
 * engine init hooks end, error and IP-lookup handlers onto the runner, builds a fresh per-run
 * context and queues a start task that fills app, device, user, config and start data and saves
 * the result. The handlers then read their inputs on the calling thread and queue tasks on the
 * same single-thread executor, so writes land in submission order. An Upload end completes the
 * run: it builds the end record, updates the stored result and invokes the callback.
 */
namespace Jalvevan
{
	using Jalvevan.Util;
	using Jalvevan.Store;
	using Jalvevan.Store.DataModel;
	using Jalvevan.SharedSuite;
	using Jalvevan.SharedSuite.Generated;
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Runtime.InteropServices;
	using UnityEngine;
	using Assets.Jalvevan.Util;
	using Jalvevan.Server.Config.Generated;
	using Jalvevan.Server.Config;
	using Prime31.MessageKit;
	using System.ComponentModel;
	using Jalvevan.SerializationUtil;
	using Jalvevan.Result;

	public class ResultDataCollector
	{
		/// <summary>
		/// Set by AppSuspended and cleared when a new run starts; onEnd copies it into the end
		/// record's minimized flag.
		/// </summary>
		private volatile bool wasSuspended = false;

		private readonly Action<Jalvevan.Store.DataModel.JSONResult> onFinished;

		/// <summary>
		/// Set true inside the start task on the executor thread, and set false on end, error or a
		/// gauge-cancel message, which arrive on other threads.
		/// </summary>
		private volatile bool isCollectionInProgress = false;

		/// <summary>
		/// Replaced on each engine init; handlers copy it into a local before queuing, so a task
		/// keeps writing to the run it was queued for.
		/// </summary>
		private CollectorContext context = null;

		private string userId;

		private string appName;

		private ResultDevice device;

		private JSONObject appInfo;

		private JSONObject systemInfo;

		/// <summary>
		/// Depth passed to every AsJSON call when result parts are turned into JSON text.
		/// </summary>
		private static int MAX_DEPTH = 5;

		/// <summary>
		/// One-thread queue through which every result write runs, in submission order.
		/// </summary>
		private Executors.IExecutor executor = new Executors.SingleThreadExecutor(Executors.ShutdownMode.FinishAll);

		const string IPHLPAPI = "iphlpapi.dll";

		/// <summary>
		/// Windows IP Helper call that returns an error code and sets index to the interface that
		/// would route to the given IPv4 address.
		/// </summary>
		[DllImport(IPHLPAPI, EntryPoint = "GetBestInterface")]
        static extern uint GetBestInterface(uint ipAddress, out int index);

        /// <summary>
        /// Same lookup taking the address as bytes; used here for any address that is not IPv4.
        /// </summary>
        [DllImport(IPHLPAPI, EntryPoint = "GetBestInterfaceEx")]
        static extern uint GetBestInterfaceEx(byte[] ipAddress, out int index);

		public ResultDataCollector(Action<JSONResult> onFinished, string userId, String appName,
			ResultDevice device, JSONObject appInfo, JSONObject systemInfo)
		{
			this.onFinished = onFinished;
			// Each engine-init message for a TestRunner starts a new collection via addHandlers; a
			// gauge-cancel message only clears the in-progress flag.
			MessageKit<TestRunner>.addObserver(EngineEvent.ENGINE_INIT, addHandlers);
			MessageKit.addObserver(AnimEvent.ANIM_GAUGE_CANCEL, onCancel);
			this.userId = userId;
			this.appName = appName;
			this.device = device;
			this.appInfo = appInfo;
			this.systemInfo = systemInfo;
		}

		void onCancel(){
			this.isCollectionInProgress = false;
		}

		public void AppSuspended()
		{
			this.wasSuspended = true;
		}

		public bool IsDataCollectionInProgress()
		{
			return this.isCollectionInProgress;
		}

		private void addHandlers(TestRunner testRunner)
		{
			// submit new request, dont wait for old request to complete, we are done with it any way.
			if(executor.GetQueueSize() > 0)
			{
				// The old executor is shut down and replaced, so this run's start task is not
				// queued behind tasks from the earlier run.
				executor.Shutdown();
				this.executor = new Executors.SingleThreadExecutor(Executors.ShutdownMode.FinishAll);
			}

			testRunner.addEndHandler(onEnd);
			testRunner.addErrorHandler(onError);
			testRunner.addIpLookupHandler(onIpLookup);

			// This object becomes the context's JSON, so the start task and all later handler
			// tasks fill the same result.
			JSONResult newResult = new JSONResult();
			newResult.Guid = testRunner.TestGuid;

			// initlalize context
			this.context = new CollectorContext();
			this.context.Server = testRunner.Server;
			this.context.Config = testRunner.Config;
			this.context.Client = testRunner.Client;
			this.context.Location = testRunner.Location;
			this.context.JSON = newResult;
			this.context.PacketLoss = new ResultPacketLoss();
			// Cleared here so a suspend reported during the previous run does not mark this run as
			// minimized.
			this.wasSuspended = false;

			// Every write to the result runs on the single-thread executor, so the start record is
			// saved before any IP-lookup or end task for the same run touches it. The context is
			// copied now, so a task still queued when a new run starts writes into its own run.
			CollectorContext collector = this.context;
			executor.Submit(new CollectorCallable(() => {
				// Becomes true only when this task actually runs, not when the engine init
				// arrives.
				isCollectionInProgress = true;
				JSONResult json = collector.JSON;
				var appResult = new ResultApp();
				this.updateApp(appResult);

				var appJson = appResult.AsJSON(MAX_DEPTH);
				appJson.AddField("unityInfo", appInfo);

				json.App = appJson.Print();
				json.AppVersion = appResult.version;

				var deviceJson = this.device.AsJSON(MAX_DEPTH);
                deviceJson.AddField("unityInfo", systemInfo);
				json.Device = deviceJson.Print();
				json.DeviceId = this.device.id;

				var userResult = new ResultUser();
				this.updateUser(userResult);
				json.User = userResult.AsJSON(MAX_DEPTH).Print();

				// Built from the time the server config was retrieved plus this run's config and
				// client settings.
				ResultConfig configResult = ResultDataCollectorHelper.CreateResultConfig(
					GlobalTestConfiguration.Instance.ConfigRetrievedTime, collector.Config, collector.Client);

				json.Config = configResult.AsJSON(MAX_DEPTH).Print();

				var startEnd = new ResultStartEnd();
				// True makes updateNetwork also try to match the configured client IP to a local
				// adapter; the end record passes false.
				this.updateStartEnd(startEnd, collector.Location, true);

				// Kept on the context so onIpLookup can add addresses to this network record and
				// print it again.
				collector.Start = startEnd;

				newResult.Start = startEnd.AsJSON(MAX_DEPTH).Print();
				GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().SaveResult(json);
				return collector;
			}));
		}

		private void onIpLookup(string serverIp, IpInfo info){

			// The lookup values are read here on the calling thread; the task is queued after this
			// run's start task, which has already set Start.
			var taskCollector = context;
			string externalAddress = info.m_external;
			string internalAddress = info.m_internal.m_ip;
			string interfaceName = info.m_internal.m_interface;

			executor.Submit(new CollectorCallable(() => {

				JSONResult json = taskCollector.JSON;
				taskCollector.Start.network.deviceIpAddress = internalAddress;
				taskCollector.Start.network.interfaceName = interfaceName;
				taskCollector.Start.network.externalIpAddress = externalAddress;

				json.Start = taskCollector.Start.AsJSON(MAX_DEPTH).Print();

				// Saved again with the same JSON so the stored record includes the added
				// addresses.
				GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().SaveResult(json);
				return taskCollector;
			}));
		}

		private void onError(TestEvent evt, Suite suite, JalvevanEngineException ex)
		{
			// The exception is appended to the run's list and the list is printed into the result;
			// this path passes the JSON to onFinished without saving it.
			isCollectionInProgress = false;

			JalvevanEngineException exception = ex;
			var taskCollector = context;
			executor.Submit(new CollectorCallable(() => {
				JSONResult json = taskCollector.JSON;
				taskCollector.Exceptions.Add(exception);
				json.Exceptions = taskCollector.Exceptions.AsJSON(MAX_DEPTH).Print();

				if(onFinished != null){
					onFinished(json);
				}

				return taskCollector;
			}));
		}

		private void onEnd(TestEvent evt, Suite suite, Reading reading)
		{
			isCollectionInProgress = false;

			// Built for every event, but only Ping writes it unconditionally; Upload uses it only
			// when no latency has been recorded.
			ResultLatency latency = new ResultLatency();
			latency.jitter   = reading.AsJitterMS();
			latency.minimum  = reading.AsLatencyMS();

			// A Ping end leaves these at an empty string and 0.
			String throughputJSON = string.Empty;
			long packets = 0;

			switch (evt) {

				// done with ping, ignore here is last in false
				case TestEvent.Ping:{
					break;
				}
					
				case TestEvent.Download:{

					// Download stores the sent-packet count and Upload the received count; the
					// Upload task prints both as the packet-loss record.
					packets = reading.m_numSentPackets;
					throughputJSON = ResultDataCollectorHelper.CreateResultThroughputJSON(MAX_DEPTH, reading,
										suite.getSuiteConfig().getDynamicAlgConfig().m_downloadScalingConfig).Print();
					break;
				}

				case TestEvent.Upload:{

					packets = reading.m_numReceivedPackets;
					throughputJSON = ResultDataCollectorHelper.CreateResultThroughputJSON(MAX_DEPTH, reading,
										suite.getSuiteConfig().getDynamicAlgConfig().m_uploadScalingConfig).Print();
					break;
				}
			}

			// Interface details are taken from the suite now, on the calling thread, for the end
			// record.
			ISocket.InterfaceInfo info = suite.getInterfaceInfo();
			string internalAddress = info.m_ip;
			string interfaceName = info.m_interface;

			var taskCollector = context;
			// Copied now, since a new run resets the flag before this run's Upload task may run.
			bool minimized = wasSuspended;

			executor.Submit(new CollectorCallable(() => {

				JSONResult json = taskCollector.JSON;

				switch (evt) {

					case TestEvent.Ping:{
						json.Latency = latency.AsJSON(MAX_DEPTH).Print();
						break;
					}

					case TestEvent.Download:{

						json.Download = throughputJSON;
						taskCollector.PacketLoss.sent = packets;
						break;
					}

					case TestEvent.Upload:{

						// For example, in a run whose Ping end never arrived, the Upload reading's
						// own latency and jitter fill this field.
						if(json.Latency == null){
							json.Latency = latency.AsJSON(MAX_DEPTH).Print();
						}
						json.Upload = throughputJSON;
						taskCollector.PacketLoss.received = packets;

						json.PacketLoss = taskCollector.PacketLoss.AsJSON(MAX_DEPTH).Print();

						var endResult = new ResultStartEnd();
						// False skips the client-IP adapter matching that the start record does.
						this.updateStartEnd(endResult, taskCollector.Location, false);
						endResult.device = new ResultEndDevice();
						endResult.device.minimized = minimized;

						endResult.network.deviceIpAddress = internalAddress;
						endResult.network.interfaceName = interfaceName;

						json.End = endResult.AsJSON(MAX_DEPTH).Print();

						// Exceptions reported through onError for this run are included; an empty
						// list stores null instead.
						if(taskCollector.Exceptions.Count > 0)
						{
							json.Exceptions = taskCollector.Exceptions.AsJSON(MAX_DEPTH).Print();
						}
						else
						{
							json.Exceptions = null;
						}

						// UpdateResult here, whereas the start and IP-lookup tasks call
						// SaveResult.
						GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().UpdateResult(json);

						if(onFinished != null){
							onFinished(json);
						}

						break;
					}
				}

				return taskCollector;
			}));
		}

		private void updateStartEnd(ResultStartEnd startEnd, GPSLocation location, bool collectAdditionalInfo)
		{
			startEnd.network = new ResultNetwork();
			updateNetwork(startEnd.network, collectAdditionalInfo);

			startEnd.location = location;
			// Unix UTC timestamp from the helper, stored as text.
			startEnd.timestamp = ResultDataCollectorHelper.UnixTimeStampUTC(DateTime.Now).ToString();
			startEnd.timezone = new ResultTimezone();
			startEnd.timezone.name = TimeZone.CurrentTimeZone.StandardName;
			// Offset in seconds as text; for example a UTC+02:00 zone gives "7200".
			startEnd.timezone.offset = Convert.ToString(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalSeconds);

			updateExtended(startEnd);
		}

		private void updateUser(ResultUser user)
		{
			user.userId = this.userId;
		}

		private void updateExtended(ResultStartEnd startEnd)
		{
			ResultExtended extended = new ResultExtended();
			// The machine's global IP properties are stored as the extended network profile.
			extended.networkProfile = IPGlobalProperties.GetIPGlobalProperties();
			startEnd.extended = extended;
		}

		private void updateNetwork(ResultNetwork network, bool collectAdditionalInfo)
		{
			network.deviceIpAddressV4 = NetworkUtil.GetLocalIp(true);
			network.deviceIpAddressV6 = NetworkUtil.GetLocalIp(false);
			// connType is the bucketed code from getConnectionType, connection the enum's integer
			// value and the detailed type its name.
			network.connType = getConnectionType();
			network.connection = (int)NetworkUtil.GetConnectionType();
			network.connectionDetailedType = NetworkUtil.GetConnectionType().ToString();
			network.details = IPGlobalProperties.GetIPGlobalProperties();
			NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
			network.adapters = adapters;


			settingsClient clientConfig = GlobalTestConfiguration.Instance.GetServerConfigClient();

			// Done only for the start record and only when a server-config client exists.
			if(collectAdditionalInfo && clientConfig != null){
				try{
					string clientIp = clientConfig.ip;
					int index = -1;

					// Parse throws on a null or malformed address; the catch below logs it and
					// leaves the adapter unset.
					IPAddress ipAddress = IPAddress.Parse(clientIp);

					//get the nic on client side and Use the Index of
					uint ip = 0;
					if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
					{
						// The four IPv4 bytes are packed into a uint in memory byte order by
						// BitConverter.
						ip = GetBestInterface(BitConverter.ToUInt32(ipAddress.GetAddressBytes(), 0), out index);
					}
					else
					{
						ip = GetBestInterfaceEx(ipAddress.GetAddressBytes(), out index);
					}

					// Index still at -1 means no interface was returned; the return code is logged
					// as the Windows system message.
					if (index == -1)
					{
						Debug.Log(new Win32Exception((int)ip).Message);
					}

					//now compare the result returned from NetworkInterface and set the NetworkInterface
					if (!String.IsNullOrEmpty(clientIp) && index > -1)
					{
						// Adapters are matched on IPv4 interface index, skipping loopback; the
						// inner loop sets the adapter only when it has a unicast address, and
						// because the outer loop keeps going the last match wins.
						foreach (NetworkInterface nie in adapters)
						{
							if (nie.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
									nie.GetIPProperties() != null &&
										nie.GetIPProperties().GetIPv4Properties() != null &&
											nie.GetIPProperties().GetIPv4Properties().Index == index)
							{
								foreach (UnicastIPAddressInformation uip in nie.GetIPProperties().UnicastAddresses)
								{
									network.adapter = nie;
									break;
								}
							}
						}
					}

				}
				catch(Exception e){
					Debug.Log(e);
				}
			}
		}


		private void updateApp(ResultApp app)
		{
			app.name = appName; 
			app.storeVersion = AppVersion.VERSION;
		}

		private int getConnectionType ()
		{
			Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType connType =
				NetworkUtil.GetConnectionType ();

			// Wifi and Ethernet map to 2, Unknown to 0, and any other value to 1.
			switch (connType) {
			case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Wifi:
			case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Ethernet:
				return 2;

			case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Unknown:
				return 0;

			default:
				return 1;

			}
		}

		/// <summary>
		/// Per-run state shared by the tasks queued for one run; addHandlers fills it, except
		/// Start, set by the start task, and Exceptions, added by onError.
		/// </summary>
		private class CollectorContext{
			public List<Exception> Exceptions = new List<Exception>();

			public settingsServersServer Server{
				get;
				set;
			}

			public settingsConfig Config{
				get;
				set;
			}

			public settingsClient Client{
				get;
				set;
			}

			public GPSLocation Location{
				get;set;
			}

			public ResultPacketLoss PacketLoss{
				get;set;
			}

			public ResultStartEnd Start{
				get;set;
			}

			public JSONResult JSON{
				get;set;
			}
		}

		/// <summary>
		/// Wraps a delegate as the executor's callable; each task returns the context of its run.
		/// </summary>
		private class CollectorCallable : Executors.ICallable<CollectorContext>{

			private Func<CollectorContext> deleg; 
			public CollectorCallable(Func<CollectorContext> deleg){
				this.deleg = deleg;
			}

			public CollectorContext Call(){
				return deleg();
			}
		}
	}
}
