/*
 * SQLite row for one test result. Stored columns hold raw measurements, and the [Ignore]
 * properties convert them for display. The throughput sample arrays are kept as JSON text in
 * private fields and converted through their properties.
 */
using System;
using SQLite;
using UnityEngine;

namespace Jalvevan.Store.DataModel {

    /// <summary>
    /// Encapsulates the data from a result of the jalvevan.
    /// </summary>
    public class JalvevanResult {

        #region Types

        /// <summary>
        /// Stored in LocationSrc; the numbers are what the column holds.
        /// </summary>
        public enum LocationSource {

        Unknown = 0,
        Gps = 1,
        Ip = 2
    }

        #endregion

        /// <summary>
        /// JSON text behind DownloadSamples and UploadSamples; it is parsed on each get and
        /// rewritten on each set.
        /// </summary>
        private string downloadSamples;
        private string uploadSamples;

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        /// <summary>
        /// Indexed; the share link and the email's {{resultId}} use this Guid.
        /// </summary>
        [Indexed]
        public string Guid { get; set; }

        public NetworkConnectionType.ConnectionType connectionType { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public float Accuracy { get; set; }
        /// <summary>
        /// DownloadMbps treats this as bytes per second: 12,500,000 gives 8 × 12,500,000 /
        /// 1,000,000 = 100 Mbps.
        /// </summary>
        [Indexed]
        public long Download { get; set; }

        public long Upload { get; set; }

        /// <summary>
        /// LatencyMS divides this by 1000, so 25,000 gives 25.
        /// </summary>
        public long Latency { get; set; }

        public long ServerId { get; set; }

        public string ServerName { get; set; }

        public string Sponsor { get; set; }

        public string ServerUrl { get; set; }
        [Indexed]
        public DateTime StartedDate { get; set; }

        public DateTime EndedDate { get; set; }

        public string PreDeviceIp { get; set; }

        public string PublicIp { get; set; }

        public string ExternalIp { get; set; }

        public string InternalIp { get; set; }

        public long ResultId { get; set; }

        public LocationSource LocationSrc { get; set; }

        public long DownloadBytes { get; set; }

        public long UploadBytes { get; set; }

        public string ClientName { get; set; }

        /// <summary>
        /// JitterMS divides this by 1000, like Latency.
        /// </summary>
        public float Jitter { get; set; }

        public long PacketsSent { get; set; }

        public long PacketsReceived { get; set; }

        #region Calculated Values

        [Ignore]
        public ThroughputSample[] DownloadSamples
        {
            get { return downloadSamples.getJsonArray<ThroughputSample>(); }
            set { downloadSamples = value.toJsonArray(); }
        }

        [Ignore]
        public ThroughputSample[] UploadSamples {
            get { return uploadSamples.getJsonArray<ThroughputSample>(); }
            set { uploadSamples = value.toJsonArray(); }
        }

        [Ignore]
        public float LatencyMS => ((float)Latency) / 1000F;

        [Ignore]
        public float DownloadMbps => 8F * ((float)Download) / (1000F * 1000F);

        [Ignore]
        public float UploadMbps => 8F * ((float)Upload) / (1000F * 1000F);

        /// <summary>
        /// Decimal megabytes: 5,000,000 bytes gives 5.
        /// </summary>
        [Ignore]
        public float DownloadMB => ((float)DownloadBytes) / (1000F * 1000F);

        [Ignore]
        public float UploadMB => ((float)UploadBytes) / (1000F * 1000F);

        [Ignore]
        public float JitterMS => Jitter / 1000F;

        /// <summary>
        /// Example: 1000 sent and 980 received gives 20 / 1000 × 100 = 2%. Zero sent returns 0
        /// instead of dividing by zero, and more received than sent gives a negative value.
        /// </summary>
        [Ignore]
        public float PacketlossPercentage {
            get {
                if (PacketsSent==0) {
                    return 0;
                }
                return ((float)(PacketsSent-PacketsReceived))/PacketsSent * 100f;
            }
        }

        #endregion
    }

}
