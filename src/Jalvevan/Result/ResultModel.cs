/*
 * Plain data classes with public fields for each part of a test result: app and device identity,
 * user, test configuration, network, start and end snapshots, throughput, scaling, latency and
 * packet loss. They hold no logic beyond a few default values. ResultDataCollectorHelper fills the
 * configuration, throughput and scaling classes and converts them with AsJSON.
 */
using System.Collections.Generic;
using Jalvevan;

namespace Jalvevan.Result
{
	public class ResultApp
	{
		public string version;
		public string name;
		public string storeVersion;

		/// <summary>
		/// Only version is filled in here, from AppVersion.VERSION; name and storeVersion stay null
		/// until a caller sets them.
		/// </summary>
		public ResultApp()
		{
			version = AppVersion.VERSION;
		}
	}

	public class ResultDevice
	{
		public string systemFamily;
		public string version;
		public string architecture;
		public string manufacturer;
		public string model;
		public string id;
		/// <summary>
		/// Defaults to "windows"; newDevice in ResultUploadHandler does not overwrite it.
		/// </summary>
		public string platform = "windows";
	}

	public class ResultUser
	{
		public string userId;
	}

	public class ResultServer
	{
		public string id;
	}

	public class ResultConfig
	{
		/// <summary>
		/// Holds Unix milliseconds as text, as written by CreateResultConfig.
		/// </summary>
		public string retrievedAt;
		public ResultServer server;
		/// <summary>
		/// Null when both end stop and end report are disabled.
		/// </summary>
		public ResultStopConfig stop;
		public ResultThroughputConfig download;
		public ResultThroughputConfig upload;
		public string externalIp;
		public string testMethod = "tcp";
	}

	public class ResultStopConfig
	{
		public long femaPeriod;
		public long semaPeriod;
		public long stopCount;
		public long stopDelta;
		public bool stopEnabled;
		public bool reportEnabled;
		public bool loggingEnabled;
		public bool useAverageForStopCalculation;
	}

	public class ResultThroughputConfig
	{
		public long startConns;
		/// <summary>
		/// Null when connection scaling for this direction is off.
		/// </summary>
		public ResultScalingConfig scaling;
	}

	public class ResultScalingConfig
	{
		public bool enabled;
		public long minLatencyToEnable;
		public long minBandwidthToEnable;
		public long estimatedWindowSize;
		public long maxConnections;
	}

	public class ResultNetwork
	{
		public int connType;
		public int connection;
		public string connectionDetailedType;
		public object details =null;
		public string deviceIpAddressV4;
		public string deviceIpAddressV6;
		public string interfaceName;
		public string deviceIpAddress;
		public string externalIpAddress;
		public ResultNetworkWifi wifi;
		public object adapter = null;
		public object adapters = null;


	}

	public class ResultNetworkWifi
	{
		public string bssid;
		public string ssid;
		public object scan = null;
	}

	public class ResultEndDevice
	{
		public bool minimized;
	}

	public class ResultThroughput
	{
		/// <summary>
		/// Copied from a Reading's m_bytes, m_elapsed and m_bandwidth, or from its dynamic-stop
		/// values.
		/// </summary>
		public long bytes;
		public long elapsed;
		public long speed;
	}

	public class ResultScaling
	{
		/// <summary>
		/// The connection count at the end of the measurement, taken from Reading.m_numConnections.
		/// </summary>
		public long finalConns;
	}

	public class ResultUtilization
	{
		public int CPU;
		public int MEM;
	}

	public class ResultStartEnd
	{
		public ResultEndDevice device;
		public Store.DataModel.GPSLocation location;
		public string timestamp;
		public ResultTimezone timezone;
		public ResultNetwork network;
		public ResultExtended extended;
		public ResultUtilization utilization;
	}

	public class ResultTimezone
	{
		public string name;
		public string offset;
	}

	public class ResultExtended
	{
		public object networkProfile = null;
		public object connectionCost = null;
		public object dataPlanStatus = null;
		public List<string> networkNames;
		public string wwanConnectionProfileDetails = null;
		public object signalBars = null;
		public object hostNames = null;
		public object connectionProfiles = null;
		public object lanIdentifiers = null;
		public object versionInfo = null;
		public string deviceForm;
		public object packageCurrent = null;
		public object clientDeviceInformation = null;
	}

	public class ResultLatency
	{
		public float minimum;
		public float jitter;
	}

	public class ResultPacketLoss
	{
		public long sent;
		public long received;
	}
}
