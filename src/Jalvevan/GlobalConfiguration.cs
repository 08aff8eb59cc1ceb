/*
 * Boots the app from one Unity component. In Awake it wipes stored prefs when the app version
 * changes, resizes the window on a first run or after an update, opens the SQLite database,
 * installs the analytics tracker, and registers for suspend and config-refresh messages. OnEnable
 * then starts an analytics session, loads the server config, picks a language, subscribes to
 * location and network changes, and creates a lasting user ID; it relies on Awake having already
 * set the tracker and the result persistence manager. Update reloads the config when a network
 * change has flagged it or the refresh interval has passed, and turns suspend messages into a
 * gauge-end animation message. The results land in the GlobalTestConfiguration singleton, and
 * OnDisable and OnDestroy remove the subscriptions and close the connection.
 */
using System;
using System.Collections;
using System.IO;
using SQLite;
using Prime31.ZestKit;
using Prime31.MessageKit;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Util;
using Jalvevan.Store;
using Jalvevan.Store.DataModel;
using Jalvevan.Analytics;
using Jalvevan.Server.Config;
using Jalvevan.Server.Config.Generated;
using Assets.Jalvevan.UI.DebugSettings;
using Assets.Jalvevan.Standalone;
using UnityEngine;



namespace Jalvevan
{

    public class GlobalConfiguration : MonoBehaviour
    {

        private const int SCALE_FACTOR = 5;                                                 // Change this to have the window resolution be a multiple of the native resolution, e.g. scale factor of 2 and 1024x768 window => 2048x1536

        private const int MIN_WIDTH = 350;                                                  // The absolute lowest that we want (in terms of width)

        private const int CONFIG_REFRESH_INTERVAL_HOURS = 4;                                // Refresh the config on start up and every 4 hours

        /// <summary>
        /// Analytics component assigned in the Inspector. setupAnalyticsTracking stamps it with the
        /// app version and starts its session, and OnDestroy stops that session, so it must be
        /// assigned before Awake runs.
        /// </summary>
        public GoogleAnalyticsV4 GoogleAnalytics;
        
        /// <summary>
        /// Wrapper that is handed the component above and then becomes AnalyticsFactory.Tracker.
        /// OnEnable and the config failure callback both use it through that factory.
        /// </summary>
        public AnalyticsTrackerGA GoogleAnalyticsGA; 
        
        /// <summary>
        /// Source of developer overrides: the gauge scale, the config URL and the server URL are
        /// read from it in OnEnable and on every config reload.
        /// </summary>
        public DebugSettingsApplier DebugSettings; 

        /// <summary>
        /// One connection shared by all three persistence managers that setupDatabase creates; it
        /// is closed in OnDestroy.
        /// </summary>
        private SQLiteConnection connection;

        /// <summary>
        /// Holds a bare file name until setupDatabase replaces it with the full path under the
        /// app's persistent data folder.
        /// </summary>
        private String dbPath = "jalvevan.db";

        /// <summary>
        /// Set by the network-change observer and cleared by Update once that starts a reload.
        /// Because it is volatile, the next Update read sees the observer's write.
        /// </summary>
        private volatile Boolean shouldLoadConfig = false;

        /// <summary>
        /// Set by the suspend message. Update clears it and posts one gauge-end message per set,
        /// however many suspends arrived in between.
        /// </summary>
        private Boolean shouldReloadScene = false;

        /// <summary>
        /// Start of the current refresh window. Both loadConfig and Update reset it, so the
        /// interval counts from the latest load attempt.
        /// </summary>
        private DateTime configLoadLastTime = DateTime.Now;

        /// <summary>
        /// The single active retriever; loadConfig cancels it before creating its replacement.
        /// </summary>
        private ServerConfigRetriever configRetriever;

        /// <summary>
        /// Kept so OnDisable can remove the very delegate instance added in
        /// setupLocationNetworkUpdates, since a freshly written lambda would not match it.
        /// </summary>
        private Action<GPSLocation> locationObserver;

        /// <summary>
        /// Same role for the network-change observer.
        /// </summary>
        private Action configObserver;

        /// <summary>
        /// Locale override file read by setupLocalization: the user's desktop folder joined with a
        /// backslash and the file name.
        /// </summary>
        private String filename = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\jalvevan_locale.txt";


        /// <summary>
        /// Unity runs Awake before OnEnable, so the tracker, database and persistence managers set
        /// up here are ready when OnEnable uses them. updateVersion also runs before createUserId,
        /// so a version change that wipes prefs leads to a new user ID.
        /// </summary>
        void Awake() 
        {
            
            // Used to manage in game animations
            ZestKit.enableBabysitter = true;

            // Callback when we go into and out of fullscreen
            MessageKit.addObserver(AppEvent.SUSPENDED, reloadScene);
            
            //callback when display configuration is modified
            MessageKit<string, string>.addObserver(ServerConfigEvent.REFRESH, refreshConfig);
            
            // Read the stored version before updateVersion overwrites it below, otherwise
            // this check would never see an update.
            string loadedVersion = PlayerPrefs.GetString("version");

            // Adjust resolution to something more user friendly if the app has been updated or if it's the first time it's run
            if (loadedVersion == null || !loadedVersion.Equals(AppVersion.VERSION)) 
            {
                adjustResolution(SCALE_FACTOR);
            }

            updateVersion();
            setupDatabase();
            setupAnalyticsTracking();

        }

        // Call the config load method again with the new url
        private void refreshConfig(string url, string serverUrl)
        {

            // Only the config URL falls back to the default when null or empty; serverUrl is
            // passed on as received, null included.
            if (String.IsNullOrEmpty(url))
            {
                url = "https://www.nettest.example/api/windows/config.php";
            }
            
            loadConfig(url, serverUrl);
            
        }

        private void reloadScene() 
        {
            // This only sets a flag; the message is acted on in Update.
            shouldReloadScene = true;
        }

        private void adjustResolution(int scaleFactor)
        {

            Resolution currentRes = Screen.currentResolution;

            // Width is the desktop width divided by the factor, but never below MIN_WIDTH, and
            // height is 1.45 times the width. A 1920-wide desktop gives 1920/5 = 384 and a height
            // of floor(556.8) = 556. A 1280-wide one gives 256, which is raised to 350, with a
            // height of floor(507.5) = 507.
            int newWidth = Mathf.Max(currentRes.width / scaleFactor, MIN_WIDTH);

            int newHeight = Mathf.FloorToInt(newWidth *  1.45f);

            // Always windowed. Running as a coroutine lets frames pass between the mode change and
            // the resize.
            StartCoroutine(changeScreenResolution(newWidth, newHeight, false));

        }

        IEnumerator changeScreenResolution (int width, int height, bool fullscreen)
        {
            Screen.fullScreen = fullscreen;

            // Two end-of-frame waits separate the fullscreen switch from the resize. SetResolution
            // then reuses whatever fullscreen state Screen reports at that moment.
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            Screen.SetResolution(width, height, Screen.fullScreen);      
        }

        void OnEnable()
        {
            // Each enable gets a new session ID, so disabling and re-enabling the component starts
            // a fresh analytics session with testResultCount back at zero.
            String sessionId = Guid.NewGuid().ToString();
            AnalyticsFactory.Tracker.addAttribute("sessionId", sessionId);
            AnalyticsFactory.Tracker.addAttribute("testResultCount", "0");

            AnalyticsFactory.addEvent("openApp");

            // Initial config load
            loadConfig(getConfigUrl(), getServerUrl());

            setupLocalization();
            setupLocationNetworkUpdates();
            // Runs after updateVersion in Awake, so an ID is regenerated whenever a version change
            // has cleared the prefs.
            createUserId();


            gameObject.AddComponent<ShareEmailHandler>();
            gameObject.AddComponent<DownloadCSVHandler>();

            //attaches handler which manages collection of test results via a factory method mechanism
            AnalyticsEventRecorder recorder = new AnalyticsEventRecorder(GlobalTestConfiguration.Instance.GetResultPersistenceManager());

            // Runs last, after the config load has started and the handlers are attached.
            setupGaugeScale();


        }

        // Sets up our SQLite DB (but doesn't load anything)
        private void setupDatabase()
        {
            // Overwrites the field with the full path.
            dbPath = Path.Combine(Application.persistentDataPath, dbPath);
            connection = new SQLiteConnection(dbPath, true);
            connection.Trace = true;
            // sqlite-net's CreateTable creates each table only when it is missing, so running it
            // on every start keeps stored rows.
            connection.CreateTable<JalvevanResult>();
            connection.CreateTable<FavoriteServer>();
            connection.CreateTable<JSONResult>();
            
            
            // Setting the result manager raises ResultPersistenceCreated at once, so only
            // listeners attached before Awake hear it. Later code fetches the manager through
            // GetResultPersistenceManager, as OnEnable does.
            GlobalTestConfiguration.Instance.SetResultPersistenceManager(new ResultPersistenceManager(connection));
            GlobalTestConfiguration.Instance.SetJSONResultPersistenceManager(new JSONResultPersistenceManager(connection));
            FavoriteServerPersistenceManager favPersistenceManager = new FavoriteServerPersistenceManager(connection);
            GlobalTestConfiguration.Instance.SetFavoriteServerPersistenceManager(favPersistenceManager);

            // Setup the most favorite server when we load up the app
            foreach (FavoriteServer loadedFav in favPersistenceManager.LoadResults(1))
            {
                // Each row returned becomes the favorite in turn and raises FavoriteChanged, so
                // the last row wins. With no rows, the favorite stays unset.
                GlobalTestConfiguration.Instance.SetFavoriteServer(loadedFav.ToSettingsServer());
            }
      
        }

        // Includes custom client info when applicable
        private void loadConfig(String defaultUrl, String serverUrl)
        {

            // Cancel any running config loaders
            if (configRetriever != null)
            {
                configRetriever.Cancel();
            }

            // Reset the config load clock
            configLoadLastTime = DateTime.Now;

            // Load the config and update the global config
            configRetriever = new ServerConfigRetriever(delegate (settingsClient client, settingsConfig config, settingsServers servers, settingsTraceroute traceroute, settingsPacketLoss packetLoss, settingsResultUpload resultUpload) {

                // Success callback: stores every config part in the singleton, which raises its
                // change events, then dismisses any error dialog that an earlier failure opened.
                Debug.Log("Loaded server config");

                GlobalTestConfiguration.Instance.SetServerConfig(client, config, servers, traceroute, packetLoss, resultUpload);

                // Close the error dialog if it's up
                NavigationManager.DismissErrorDialog();

            }, delegate (string failureMsg) {

                // Failure callback: logs to the analytics tracker and the console, then shows the
                // error dialog, which stays up until a later load succeeds.
                AnalyticsFactory.Tracker.logMessage(failureMsg);

                Debug.Log(failureMsg);

                // Show the error dialog
                NavigationManager.ShowErrorDialog();

            });

            // Load with custom URL
            configRetriever.Retrieve(this, defaultUrl, serverUrl);
        }

        // Sets up language based on OS
        private void setupLocalization()
        {

            // When the version string contains "1.0." and the desktop locale file exists, the
            // file's whole text becomes the language. Otherwise the OS language maps to a code:
            // Chinese and ChineseSimplified both give zh-Hans, and any unlisted language gives en.
            if (AppVersion.VERSION.Contains("1.0.") && File.Exists(filename)) 
            {
                string language = File.ReadAllText(filename);
                LocalizationText.SetLanguage(language);
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                LocalizationText.SetLanguage("ar");
            } 
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                LocalizationText.SetLanguage("de");
            } 
            else if (Application.systemLanguage == SystemLanguage.English) 
            {
                LocalizationText.SetLanguage("en");
            } 
            else if (Application.systemLanguage == SystemLanguage.Spanish) 
            {
                LocalizationText.SetLanguage("es");
            } 
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                LocalizationText.SetLanguage("fr");
            } 
            else if (Application.systemLanguage == SystemLanguage.Indonesian) 
            {
                LocalizationText.SetLanguage("id");
            } 
            else if (Application.systemLanguage == SystemLanguage.Italian) 
            {
                LocalizationText.SetLanguage("it");
            } 
            else if (Application.systemLanguage == SystemLanguage.Japanese) 
            {
                LocalizationText.SetLanguage("ja");
            } 
            else if (Application.systemLanguage == SystemLanguage.Korean) 
            {
                LocalizationText.SetLanguage("ko");
            } 
            else if (Application.systemLanguage == SystemLanguage.Dutch)
            {
                LocalizationText.SetLanguage("nl");
            } 
            else if (Application.systemLanguage == SystemLanguage.Polish) 
            {
                LocalizationText.SetLanguage("pl");
            } 
            else if (Application.systemLanguage == SystemLanguage.Portuguese) 
            {
                LocalizationText.SetLanguage("pt");
            } 
            else if (Application.systemLanguage == SystemLanguage.Russian) 
            {
                LocalizationText.SetLanguage("ru");
            } 
            else if (Application.systemLanguage == SystemLanguage.Swedish) 
            {
                LocalizationText.SetLanguage("sv");
            } 
            else if (Application.systemLanguage == SystemLanguage.Thai) 
            {
                LocalizationText.SetLanguage("th");
            } 
            else if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified) 
            {
                LocalizationText.SetLanguage("zh-Hans");
            } 
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional) 
            {
                LocalizationText.SetLanguage("zh-Hant");
            } 
            else 
            {
                LocalizationText.SetLanguage("en");
            }

        }

        private void setupAnalyticsTracking()
        {
            // The version is set before StartSession so the session carries it. The tracker is
            // installed last, and both OnEnable and loadConfig's failure callback need it in
            // place.
            GoogleAnalytics.bundleVersion = AppVersion.VERSION;

            GoogleAnalytics.StartSession();

            GoogleAnalyticsGA.SetAnalytics(GoogleAnalytics);

            AnalyticsFactory.Tracker = GoogleAnalyticsGA;
        }

        private void setupLocationNetworkUpdates()
        {

            // Writes straight into the singleton under its write lock, so each reported position
            // replaces any default built from the config.
            MessageKit<GPSLocation>.addObserver(LocationEvent.CHANGED, locationObserver = delegate (GPSLocation pos) 
            {
                GlobalTestConfiguration.Instance.Location = pos;
            });            
            
            // A network change only raises the flag; the reload itself happens on the next Update.
            MessageKit.addObserver(NetworkEvent.CHANGED, configObserver = delegate() 
            {
                shouldLoadConfig = true;
            });

        }

        // Main loop
        void Update() 
        {

            // Refresh the config on certain events, etc.
            if (shouldLoadConfig || (DateTime.Now - configLoadLastTime).TotalHours > CONFIG_REFRESH_INTERVAL_HOURS) 
            {
                // The clock and the flag are reset before loading, so if loadConfig throws, the
                // next try waits for another network change or the full interval instead of
                // repeating every frame. For example, after a load at 08:00, time alone triggers
                // the next one on the first frame after 12:00, once TotalHours exceeds 4.
                configLoadLastTime = DateTime.Now;
                shouldLoadConfig = false;

                try 
                {
                    loadConfig(getConfigUrl(), getServerUrl());
                } 
                catch (Exception e) 
                {
                    // Exceptions are only logged, so Update keeps running on later frames.
                    Debug.Log(e);
                }

            }

            if (shouldReloadScene) 
            {
                shouldReloadScene = false;

                MessageKit.post(AnimEvent.ANIM_GAUGE_END);
            }

        }

        // The observers added in OnEnable are removed here, so a later enable adds them once.
        void OnDisable()
        {
            MessageKit<GPSLocation>.removeObserver(LocationEvent.CHANGED, locationObserver);
            MessageKit.removeObserver(NetworkEvent.CHANGED, configObserver);
        }

        void OnDestroy()
        {
            // Removes the observers that Awake added. OnDisable leaves these in place, so they
            // last for the component's whole life.
            MessageKit.removeObserver(AppEvent.SUSPENDED, reloadScene);
            MessageKit<string, string>.removeObserver(ServerConfigEvent.REFRESH, refreshConfig);
            GoogleAnalytics.StopSession();

            if (connection != null)
            {
                connection.Close();
            }

            // closeApp is sent only when a tracker was installed.
            if (AnalyticsFactory.Tracker != null)
            {
                AnalyticsFactory.addEvent("closeApp");
            }

        }

        // Creates a unique user ID, if it doesn't already exist
        private void createUserId()
        {
            string userId = PlayerPrefs.GetString("userId");
            // Only a missing or empty ID is replaced, so the ID carries over between runs until
            // the prefs are cleared.
            if (String.IsNullOrEmpty(userId))
            {
                userId = Guid.NewGuid().ToString();
                PlayerPrefs.SetString("userId", userId);
            } 
        } 

        // Deletes all player prefs if needed, with a new OS this allows updating
        private void updateVersion() 
        {
            // Any stored version other than the current one wipes all prefs, the user ID included.
            // The current version is then written, so the next start sees no change.
            string loadedVersion = PlayerPrefs.GetString("version");
            if (loadedVersion != null && !loadedVersion.Equals(AppVersion.VERSION)) 
            {
                PlayerPrefs.DeleteAll();
            }
            PlayerPrefs.SetString("version", AppVersion.VERSION);

        }

        private void setupGaugeScale()
        {

            String scaleStr = DebugSettings.getGaugeScaleFromPrefs();

            // Null or empty means no override, and the gauge keeps its current scale.
            if (String.IsNullOrEmpty(scaleStr))
            {
                return;
            }

            // Int32.Parse throws on a non-numeric value. Because this runs at the end of OnEnable,
            // the rest of OnEnable has already run by then.
            int scaleInt = System.Int32.Parse(scaleStr);

            Gauge.UpdateGaugeScale(scaleInt);
        }

        private string getServerUrl()
        {
            
          // Returned as is, possibly null, and handed to the retriever unchanged.
          return DebugSettings.getServerUrl();

        }
        
        private string getConfigUrl(){

          var url = DebugSettings.getConfigUrl();

          // Only null falls back to the default here. An empty string is returned as is, whereas
          // refreshConfig replaces empty URLs too.
          if(url != null)
            return url;
          
          return "https://www.nettest.example/api/windows/config.php";
        }

    }
}
