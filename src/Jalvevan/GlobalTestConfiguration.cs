/*
 * Holds the app's shared test state in one lazily created instance: the current, selected,
 * automatic and favorite servers, the last server config, the device location, and the persistence
 * managers. Server, config and location fields are read and written under one reader-writer lock,
 * while the persistence managers are plain fields set during database setup. The setters for the
 * favorite, selected and automatic servers and for the config also replace UpdateToken with a new
 * GUID. They then raise their change delegates only after the lock is released. SetServerConfig
 * also builds a default location from the client's coordinates when none exists yet.
 */
using System;
using System.Threading;
using UnityEngine;
using Jalvevan;
using Jalvevan.Store.DataModel;
using Jalvevan.Store;
using Jalvevan.Analytics;
using Jalvevan.Server.Config.Generated;


namespace Jalvevan 
{
    public class GlobalTestConfiguration
    {

        /// <summary>
        /// Volatile, so the unlocked first check in Instance reads the latest published reference.
        /// </summary>
        private static volatile GlobalTestConfiguration instance;

        /// <summary>
        /// Lock object used only while creating the instance.
        /// </summary>
        private static object syncRoot = new System.Object();

        // Server config values
        private DateTime configRetrievedTime;

        /// <summary>
        /// Server currently under test. It is read and written under the lock but, unlike the other
        /// servers, changes neither UpdateToken nor any event.
        /// </summary>
        private  settingsServersServer currentServer;

        private  settingsServersServer autoSelectedServer;

        private  settingsServersServer selectedServer;

        private  settingsServersServer favoriteServer;

        private settingsConfig config;

        private settingsClient client;

        private settingsServers servers;

        private settingsPacketLoss packetloss;

        private settingsResultUpload resultUpload;

        /// <summary>
        /// Replaced by a new GUID after each favorite, selected, automatic or config change, so a
        /// caller that compares it with a saved copy can tell whether anything changed since then.
        /// It stays null until the first such change.
        /// </summary>
        private string updateToken;

        /// <summary>
        /// Either the position from the location observer or a default derived from the config;
        /// null until one of those arrives.
        /// </summary>
        private GPSLocation location;


        /// <summary>
        /// The three persistence managers are written without the lock; setupDatabase sets each of
        /// them once at startup.
        /// </summary>
        private ResultPersistenceManager resultPersistence;

        private FavoriteServerPersistenceManager favoritePersistence;

        private JSONResultPersistenceManager JSONResultPersistence;


        public delegate void OnSelectedServerChanged(settingsServersServer server);

        public delegate void OnAutoSelectedServerChanged(settingsServersServer server);

        public delegate void OnFavoriteServerChanged(settingsServersServer server);

        public delegate void OnSettingsConfigChanged(settingsConfig config);

        public delegate void OnSettingsClientChanged(settingsClient client);

        public delegate void OnSettingsServersChanged(settingsServers servers);

        public delegate void OnResultPersistenceCreated(ResultPersistenceManager manager);


        /// <summary>
        /// Each delegate starts as an empty no-op, so invoking it with no subscribers does not
        /// throw. Subscribing with += keeps earlier handlers, while assigning with = replaces all
        /// of them.
        /// </summary>
        public OnFavoriteServerChanged FavoriteChanged = delegate(settingsServersServer server) {};
        
        public OnSelectedServerChanged SelectedChanged = delegate(settingsServersServer server) {};

        public OnAutoSelectedServerChanged AutoSelectedChanged = delegate(settingsServersServer server) {};

        public OnSettingsConfigChanged SettingsConfigChanged = delegate(settingsConfig config) {};

        public OnSettingsClientChanged SettingsClientChanged = delegate(settingsClient client) {};

        public OnSettingsServersChanged SettingsServersChanged = delegate(settingsServers servers) {};

        /// <summary>
        /// Raised synchronously by each SetResultPersistenceManager call, so only handlers attached
        /// before that call see it.
        /// </summary>
        public OnResultPersistenceCreated ResultPersistenceCreated = delegate(ResultPersistenceManager manager) {};


        

        /// <summary>
        /// Guards every server, config and location field. The default lock policy forbids
        /// recursion, so nothing may take a read lock while holding the write lock; this is why the
        /// setters raise their events after releasing it.
        /// </summary>
        private ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();

        /// <summary>
        /// Private constructor: Instance is the only way to obtain an object.
        /// </summary>
        GlobalTestConfiguration() {}

        /// <summary>
        /// Accessor with no lock. SetServerConfig writes it while holding the write lock, but other
        /// reads and writes through here take no lock.
        /// </summary>
        public DateTime ConfigRetrievedTime
        {
            get { return this.configRetrievedTime; }
            set { this.configRetrievedTime = value; }
        }

        public static GlobalTestConfiguration Instance
        {   

            get 
            {

                // Double lock check
                if (instance == null)
                {
                    // Check, lock, then check again. The outer test skips locking once the
                    // instance exists, and the inner one stops two threads that both saw null from
                    // creating two instances.
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new GlobalTestConfiguration();
                    }
                }

                return instance;
            }

        }

        // Manages the currently testing server
        public void SetCurrentServer(settingsServersServer server)
        {
            rwl.EnterWriteLock();
            try 
            {
                this.currentServer = server;
            }
            finally 
            {
                rwl.ExitWriteLock();
            }
        }

        public settingsServersServer GetCurrentServer()
        {
            rwl.EnterReadLock();

            try 
            {
                return this.currentServer;
            }
            finally 
            {
                rwl.ExitReadLock();
            }        
        }


        // Manages the favorite server (just sets it)
        public void SetFavoriteServer(settingsServersServer server)
        {
            rwl.EnterWriteLock();
            try 
            {
                this.favoriteServer = server;

                // A favorite change always gets a new token and always raises FavoriteChanged,
                // even when the server is null.
                updateToken = Guid.NewGuid().ToString();

            }
            finally 
            {
                rwl.ExitWriteLock();
            }

            // Raised outside the lock, so a handler may call the getters.
            FavoriteChanged(server);

        }

        // Returns the favorite server
        public settingsServersServer GetFavoriteServer()
        {
            rwl.EnterReadLock();

            try 
            {
                return this.favoriteServer;
            }
            finally 
            {
                rwl.ExitReadLock();
            }
        }
     
        // Manages the selected server (just sets it)
        public void SetSelectedServer(settingsServersServer server)
        {
            rwl.EnterWriteLock();
            try 
            {
                this.selectedServer = server;

                updateToken = Guid.NewGuid().ToString();

            }
            finally 
            {
                rwl.ExitWriteLock();
            }

            // Null clears the selection and still changes the token, but raises no event.
            if (server != null)
                SelectedChanged(server);
            
        }

        // Returns the selected server
        public settingsServersServer GetSelectedServer()
        {
            rwl.EnterReadLock();

            try 
            {
                return this.selectedServer;
            }
            finally 
            {
                rwl.ExitReadLock();
            }
        }


        // Manages the auto selected server (just sets it)
        public void SetAutoSelectedServer(settingsServersServer server)
        {
            rwl.EnterWriteLock();
            try 
            {

                this.autoSelectedServer = server;

                updateToken = Guid.NewGuid().ToString();

            }
            finally 
            {
                rwl.ExitWriteLock();
            }

            // As with the selected server, null clears the value without raising an event.
            if (server != null)
                AutoSelectedChanged(server);
          
            
        }

        // Returns the auto selected server
        public settingsServersServer GetAutoSelectedServer()
        {
            rwl.EnterReadLock();

            try 
            {
                return this.autoSelectedServer;
            }
            finally 
            {
                rwl.ExitReadLock();
            }
        }


        // Sets GPS location for results
        public GPSLocation Location
        {

            get 
            {

                rwl.EnterReadLock();

                try 
                {
                    return this.location;
                }
                finally 
                {
                    rwl.ExitReadLock();
                }

            }
            
            // Location writes change neither UpdateToken nor any event.
            set 
            {
                rwl.EnterWriteLock();
                try 
                {
                    this.location = value;
                }
                finally 
                {
                    rwl.ExitWriteLock();
                }
            }

        }


        // Config settings
        public void SetServerConfig(settingsClient client, settingsConfig config, settingsServers servers, settingsTraceroute traceroute, settingsPacketLoss packetloss, settingsResultUpload resultUpload) 
        {

            rwl.EnterWriteLock();
            try 
            {

                // Every field is replaced under one write lock, so no getter can run while a load
                // is only half applied.
                this.ConfigRetrievedTime = DateTime.Now;
                this.config = config;
                this.servers = servers;
                this.packetloss = packetloss;
                this.resultUpload = resultUpload;
                this.client = client;

                // If we don't already have a location, setup a default one
                if (location == null)
                {
                    try 
                    {
                        // The object is assigned before parsing. If lat or lon fail to parse, it is
                        // dropped again, so the next config builds it anew.
                        this.location = new GPSLocation();
                        // InvariantCulture makes "51.5" parse as 51.5 whatever the device's
                        // decimal separator is.
                        this.location.latitude = System.Double.Parse(client.lat, System.Globalization.CultureInfo.InvariantCulture);
                        this.location.longitude = System.Double.Parse(client.lon, System.Globalization.CultureInfo.InvariantCulture);
                        this.location.locationSrc = GPSLocationSource.ASSUMED_FROM_NETWORK;
                        // The time zone comes from the device, not from the config; for example,
                        // UTC+2 is stored as an offset of 7200 seconds.
                        this.location.timezone_id = TimeZone.CurrentTimeZone.StandardName;
                        this.location.timezone_offset = (int)TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalSeconds;
                    }
                    catch (System.FormatException e)
                    {
                        this.location = null;
                        AnalyticsFactory.Tracker.logMessage("Unable parse location lat/lon " + client.lat + "/" + client.lon);
                    }
                }

                // Each config load gets a new token, even when its values match the previous ones.
                updateToken = Guid.NewGuid().ToString();

            }
            finally 
            {
                rwl.ExitWriteLock();
            }

            // Events fire in this order after the lock is released, each carrying the value just
            // stored.
            SettingsConfigChanged(config);

            SettingsClientChanged(client);

            SettingsServersChanged(servers);

        }
     
        public settingsConfig GetServerConfigOptions()
        {
            rwl.EnterReadLock();
            try 
            {
                return this.config;
            }
            finally 
            {
                rwl.ExitReadLock();
            }
        }

        public settingsClient GetServerConfigClient()
        {
            rwl.EnterReadLock();
            try 
            {
                return this.client;
            }
            finally 
            {
                rwl.ExitReadLock();
            }
        }

        public settingsResultUpload GetResultUploadConfig()
        {
            rwl.EnterReadLock();
            try 
            {
                return this.resultUpload;
            }
            finally 
            {
                rwl.ExitReadLock();
            }
        }


        public settingsPacketLoss GetPacketLossConfig()
        {

            rwl.EnterReadLock();
            try 
            {
                return this.packetloss;
            }
            finally 
            {
                rwl.ExitReadLock();
            }
        }

        public settingsServers GetServers()
        {
            rwl.EnterReadLock();
            try 
            {
                return this.servers;
            }
            finally 
            {
                rwl.ExitReadLock();
            }
        }


        // Sets up result persistence 
        internal void SetResultPersistenceManager(ResultPersistenceManager resultPersistence) 
        {
            // Not locked. The event is raised synchronously with the new manager.
            this.resultPersistence = resultPersistence;
            
            ResultPersistenceCreated(resultPersistence);
        }

        public ResultPersistenceManager GetResultPersistenceManager()
        {
            return this.resultPersistence;
        }


        // Sets up favorite server persistence 
        internal void SetFavoriteServerPersistenceManager(FavoriteServerPersistenceManager favoritePersistence) 
        {
            this.favoritePersistence = favoritePersistence;
        }

        public FavoriteServerPersistenceManager GetFavoriteServerPersistenceManager()
        {
            return this.favoritePersistence;
        }


        // Sets up json result persistence 
        internal void SetJSONResultPersistenceManager(JSONResultPersistenceManager resultPersistence) 
        {
            this.JSONResultPersistence = resultPersistence;
        }

        public JSONResultPersistenceManager GetJSONResultPersistenceManager()
        {
            return this.JSONResultPersistence;
        }


        /// <summary>
        /// Read-only and unlocked; only the setters above change the value.
        /// </summary>
        public string UpdateToken
        {
            get { return this.updateToken; }
        }


    }
}
