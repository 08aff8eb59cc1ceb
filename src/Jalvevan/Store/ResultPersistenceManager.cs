/*
 * Listens for engine initialisation, copies the runner's server, client, location and test id, and
 * hooks the runner's start, end and IP-lookup events. The in-progress result is created by
 * whichever comes first, the IP lookup or the latency start, filled as latency, download and
 * upload finish, then inserted and cleared on upload end. The same connection answers summary,
 * listing, lookup and deletion calls, while OnSaved and OnRemoved tell subscribers about inserts
 * and deletions.
 */
using System;
using System.Linq;
using DataModel = Jalvevan.Store.DataModel;
using Reading = Jalvevan.SharedSuite.Generated.Reading;
using ProgressListener = Jalvevan.SharedSuite.ProgressListener;
using Jalvevan.SharedSuite.Generated;
using SQLite;
using Jalvevan.Server.Config;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Prime31.ZestKit;
using UnityEngine;
using Prime31.MessageKit;

namespace Jalvevan.Store
{
    /// <summary>
    /// Builds one JalvevanResult per test run from runner events and inserts it when the upload
    /// phase ends.
    /// </summary>
    public class ResultPersistenceManager
    {
        public delegate void OnResultSaved(DataModel.JalvevanResult result);
        public delegate void OnResultRemoved(DataModel.JalvevanResult result, bool allResults = false);

        public class Summary
        {
            public int Count { get; set; }
            public int Highest { get; set; }
            public int Average { get; set; }
        }

        SQLiteConnection connection;
        DataModel.JalvevanResult currentResult;
        settingsServersServer server;
        settingsClient client;
        DataModel.GPSLocation location;
        string guid;

        /// <summary>
        /// Both callbacks start as empty lambdas so they can be invoked before anyone subscribes.
        /// </summary>
        public OnResultSaved OnSaved = (DataModel.JalvevanResult result) => { };
        public OnResultRemoved OnRemoved = (DataModel.JalvevanResult result, bool allResults) => { };

        public ResultPersistenceManager(SQLiteConnection conn)
        {
            this.connection = conn;
            // Handlers are attached only when ENGINE_INIT is posted with a runner; until then no
            // result is built.
            MessageKit<TestRunner>.addObserver(EngineEvent.ENGINE_INIT, addHandlers);
        }

        /// <summary>
        /// Reads count, maximum and average of Download in one aggregate query and returns its
        /// single row; any exception is logged and replaced by a Summary whose three values are 0.
        /// </summary>
        public Summary GetSummary()
        {
            Summary result = null;
            try
            {
                result = this
                        .connection
                        .Query<Summary>("select count(id) as 'Count', max(Download) as 'Highest', avg(Download) as 'Average' from JalvevanResult")[0];
            }catch(Exception e)
            {
                Debug.Log(e);
                result = new Summary();
            }
            return result;
        }

        /// <summary>
        /// The table is read, up to max rows, when enumeration begins, and all rows are fetched
        /// before the first is yielded.
        /// </summary>
        public System.Collections.IEnumerable LoadResults(int max)
        {
            var results = connection.Table<DataModel.JalvevanResult>().Take(max).ToList();
            foreach (var result in results)
            {
                yield return result;
            }
        }

        /// <summary>
        /// Count and First each run the filtered query, so a matching id is read twice; an id with
        /// no row returns null.
        /// </summary>
        public DataModel.JalvevanResult GetResult(int resultId)
        {
            var results = connection.Table<DataModel.JalvevanResult>()
                                    .Where(r => r.Id.Equals(resultId));
            if(results.Count() > 0)
            {
                return results.First();
            }
            return null;
        }

        /// <summary>
        /// OnRemoved fires only when exactly one row was deleted; a result already gone returns 0
        /// and notifies no one.
        /// </summary>
        public int RemoveResult(DataModel.JalvevanResult result)
        {
            int retValue = this.connection.Delete(result);
            if (retValue == 1) OnRemoved(result);
            return retValue;
        }
        /// <summary>
        /// Unlike RemoveResult, this notifies with a null result and allResults true whatever
        /// number of rows was removed, even 0.
        /// </summary>
        public int RemoveAll()
        {
            int retValue = this.connection.DeleteAll<DataModel.JalvevanResult>();
            OnRemoved(result: null, allResults: true);
            return retValue;
        }
        /// <summary>
        /// These values are read later by startedHandler, so a later ENGINE_INIT replaces them for
        /// the next run.
        /// </summary>
        private void addHandlers(TestRunner runner)
        {
            server = runner.Server;
            client = runner.Client;
            location = runner.Location;
            guid = runner.TestGuid;
            runner.addStartHandler(new ProgressListener.TestEventStartHandler(this.startedHandler));
            runner.addProgressHandler(new ProgressListener.TestEventProgressHandler(this.progressHandler));
            runner.addEndHandler(new ProgressListener.TestEventEndHandler(this.endedHandler));
            runner.addIpLookupHandler(new ProgressListener.TestEventIpLookupHandler(this.ipLookupHandler));
        }

        private void startedHandler(ProgressListener.TestEvent evt, Suite suite)
        {
            // Only the latency start fills the identity fields; other start events are ignored.
            if (evt == ProgressListener.TestEvent.Latency)
            {
                // initCurrentResult keeps a result already created by ipLookupHandler, so its
                // external and internal IPs survive.
                initCurrentResult();
                currentResult.Guid = guid;
                currentResult.StartedDate = DateTime.Now;
                // server.id must be an integer string, otherwise Int64.Parse throws.
                currentResult.ServerId = Int64.Parse(this.server.id);
                currentResult.ServerName = this.server.name;
                currentResult.ServerUrl = this.server.url;
                currentResult.Sponsor = this.server.sponsor;
                currentResult.PublicIp = this.client.ip;
                currentResult.ClientName = this.client.isp;
                // Without a location the coordinates keep their default values.
                if (this.location != null)
                {
                    currentResult.Latitude = this.location.latitude;
                    currentResult.Longitude = this.location.longitude;
                }
                currentResult.PreDeviceIp = Assets.Jalvevan.Util.NetworkUtil.GetLocalIp();
                currentResult.connectionType = Assets.Jalvevan.Util.NetworkUtil.GetConnectionType();
            }
        }

        private void progressHandler(ProgressListener.TestEvent evt, Suite suite, Reading reading)
        {
        }
        private void endedHandler(ProgressListener.TestEvent evt, SharedSuite.Generated.Suite suite,
                                    Reading reading, settingsConfig config)
        {
            // End events arriving when no result is under way, such as after a save, are ignored.
            if(currentResult == null)
            {
                return;
            }
            switch(evt)
            {
                case ProgressListener.TestEvent.Latency:
                    currentResult.Latency = reading.m_latency;
                    currentResult.Jitter = reading.m_jitter;
                    break;
                case ProgressListener.TestEvent.Download:
                    currentResult.Download = reading.m_bandwidth;
                    currentResult.DownloadBytes = reading.m_bytes;
                    currentResult.PacketsSent = reading.m_numSentPackets;
                    break;
                case ProgressListener.TestEvent.Upload:
                    currentResult.Upload = reading.m_bandwidth;
                    currentResult.UploadBytes = reading.m_bytes;
                    currentResult.PacketsReceived = reading.m_numReceivedPackets;
                    // Upload ends the run: the row is inserted, subscribers are told, and the
                    // field is cleared so the next run starts a new result.
                    this.connection.Insert(currentResult);
                    OnSaved(currentResult);
                    currentResult = null;
                    break;
            }
        }

        /// <summary>
        /// May run before the latency start, in which case it creates the result that
        /// startedHandler then completes.
        /// </summary>
        private void ipLookupHandler(string serverIp, IpInfo info)
        {
            var externalIp = info.m_external;
            var internalIp = info.m_internal.m_ip;
            initCurrentResult();
            currentResult.ExternalIp = externalIp;
            currentResult.InternalIp = internalIp;
        }

        private void initCurrentResult()
        {
            if (currentResult == null)
            {
                currentResult = new DataModel.JalvevanResult();
            }
        }
    }
}
