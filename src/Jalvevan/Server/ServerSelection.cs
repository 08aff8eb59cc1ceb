/*
 * Shows the server the speed test will use and keeps that choice current. Update polls
 * GlobalTestConfiguration each frame until servers and client both exist. When forceAutoSelect is
 * set, it starts a ServerLatencyMeasurer whose callbacks write selectedServer. On a later frame, a
 * new selectedServer with changedServer false is displayed, stored as the current server, and
 * marked shown. Favorite and manual picks arrive through events and write the same fields. A
 * stored favorite replaces any selection that the user did not pick by hand. isTestInProgress is
 * set through the test runner's handlers and blocks refreshes from focus, config changes and the
 * auto-select message while a run is under way. A 30-second task refreshes the network icon.
 */
using System;
using System.Collections.Generic;
using Assets.Jalvevan.UI.Animation;
using TMPro;
using UnityEngine;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Store.DataModel;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using Prime31.MessageKit;
using Prime31.ZestKit;
using Jalvevan.Server;
using Jalvevan.Analytics;
using Assets.Jalvevan.Util;

namespace Jalvevan.Server
{
    public class ServerSelection : MonoBehaviour
    {
        public TextMeshPro ServerName;
        public TextMeshPro ServerLocation;
        public TextMeshPro IspName;
        /// <summary>
        /// Overwritten from config.selectServerlatencySampleCount before the first measurement
        /// starts, so the inspector value is replaced by the config value.
        /// </summary>
        public int NUM_SERVERS_TO_PING = 5;
        public float FadeInSeconds = 0.5f;
        public SpriteRenderer wifi;
        public SpriteRenderer ethernet;
        public SpriteRenderer cellular;
        private ServerLatencyMeasurer serverMeasurer;
        private settingsServersServer selectedServer;
        private settingsServers servers;
        private settingsClient client;
        /// <summary>
        /// Starts true so the first frame that has config begins automatic selection.
        /// </summary>
        private bool forceAutoSelect = true;
        /// <summary>
        /// False means selectedServer has not been displayed yet; Update displays it and sets this
        /// flag.
        /// </summary>
        private bool changedServer = false;
        /// <summary>
        /// While true, the favorite branch in Update does not replace the user's pick.
        /// </summary>
        private bool manuallySelected = false;
        private bool isTestInProgress = false;
        private bool configRetrieved = false;
        /// <summary>
        /// Minutes after the last refresh before regaining focus triggers a new selection.
        /// </summary>
        private int AUTO_REFRESH_TIMER_MIN = 10;
        private DateTimeOffset lastRefreshTime = DateTime.Now;
        /// <summary>
        /// Starts true so the first available config is read into the fields.
        /// </summary>
        private bool newConfigAvailable = true;
        private ActionTask networkIconTask;

        private void Awake()
        {
            // Hidden almost instantly; it fades back in once a server is displayed.
            gameObject.FadeOut(0.01f).start();
            GlobalTestConfiguration.Instance.SelectedChanged += setManualSelection;
            GlobalTestConfiguration.Instance.FavoriteChanged += setFavoriteSelection;
            GlobalTestConfiguration.Instance.SettingsConfigChanged += configChanged;
            MessageKit<TestRunner>.addObserver(EngineEvent.ENGINE_INIT, addHandlers);
            MessageKit.addObserver(ServerSelectionEvent.AUTO_SELECT, resetAutoSelection);
            NavigationManager.AddTransitionCallback(onTransition);

            // Icons start transparent and inactive, so the first updateNetworkIcon sees none
            // active and just fades in the right one.
            wifi.FadeOut(0.000001f);
            ethernet.FadeOut(0.000001f);
            cellular.FadeOut(0.000001f);
            wifi.gameObject.SetActive(false);
            ethernet.gameObject.SetActive(false);
            cellular.gameObject.SetActive(false);
            // Re-checks the connection type every 30 seconds, in addition to the calls made when a
            // server is displayed.
            networkIconTask = ActionTask.every(30f, null, act => {
                updateNetworkIcon();
            });
        }

        /// <summary>
        /// Does nothing until a server is chosen or while the matching icon is already active;
        /// otherwise it fades out whichever icon is active and fades in the new one.
        /// </summary>
        private void updateNetworkIcon()
        {
            if (selectedServer == null)
            {
                return;
            }
            NetworkConnectionType.ConnectionType connectionType = NetworkUtil.GetConnectionType();

            SpriteRenderer current = getNetworkSpriteRenderer(connectionType);
            if (current.gameObject.activeSelf)
            {
                return;
            }
            SpriteRenderer previous = null;
            if (ethernet.gameObject.activeSelf)
            {
                previous = ethernet;
            }
            else if (wifi.gameObject.activeSelf)
            {
                previous = wifi;
            }
            else if (cellular.gameObject.activeSelf)
            {
                previous = cellular;
            }
            if (previous == null || current.Equals(previous))
            {
                current.gameObject.SetActive(true);
                current.gameObject.FadeIn(FadeInSeconds).start();
            }
            else
            {
                previous.gameObject.FadeOut(FadeInSeconds).setCompletionHandler(tw => {
                    previous.gameObject.SetActive(false);
                }).start();
                current.gameObject.SetActive(true);
                current.gameObject.FadeIn(FadeInSeconds).start();
            }
        }

        /// <summary>
        /// Any type other than Ethernet or Wifi, including unknown ones, shows the cellular icon.
        /// </summary>
        private SpriteRenderer getNetworkSpriteRenderer(NetworkConnectionType.ConnectionType type)
        {
            switch (type)
            {
                case NetworkConnectionType.ConnectionType.Ethernet:
                    return ethernet;
                case NetworkConnectionType.ConnectionType.Wifi:
                    return wifi;
                default:
                    return cellular;
            }
        }

        private void onTransition(String previousPage, String nextPage, object obj)
        {
            // Only transitions into the page named "ServerSelection" reset the surrounding
            // elements.
            if ("ServerSelection".Equals(nextPage))
            {
                setFreshState();
            }
        }

        /// <summary>
        /// Hides and moves up every TransitionDown under the parent, and disables the share button
        /// if present.
        /// </summary>
        private void setFreshState()
        {
            TransitionDown[] downs = transform.parent.GetComponentsInChildren<TransitionDown>();
            foreach (TransitionDown down in downs)
            {
                down.hide();
                down.moveUp();
            }
            GaugeShareButton gsb = transform.parent.GetComponentInChildren<GaugeShareButton>();
            if (gsb != null)
            {
                gsb.disable();
            }
        }

        /// <summary>
        /// Marks the config for Update to re-read and, when no test is running, forces a new
        /// selection without checking the timer.
        /// </summary>
        private void configChanged(settingsConfig config)
        {
            newConfigAvailable = true;
            if (!isTestInProgress)
            {
                resetAutoSelection(false);
            }
        }

        private void setFavoriteSelection(settingsServersServer server)
        {
            selectedServer = server;
            // Leaves manuallySelected false so the favorite branch in Update applies; clearing
            // changedServer makes the next frame display it.
            manuallySelected = false;
            changedServer = false;
            Debug.Log("favorite selected");
        }

        private void setManualSelection(settingsServersServer server)
        {
            selectedServer = server;
            // Set true so the stored favorite does not override this pick on the next Update.
            manuallySelected = true;
            changedServer = false;
            Debug.Log("manually selected");
        }

        private void OnApplicationFocus(bool focusStatus)
        {
            // On regaining focus, selection is redone only if the timer has run out or nothing is
            // selected yet.
            if (focusStatus && !isTestInProgress)
            {
                resetAutoSelection(true);
            }
        }

        private void resetAutoSelection()
        {
            if (!isTestInProgress)
            {
                resetAutoSelection(false);
            }
        }

        /// <summary>
        /// With checkAutoRefreshTimer true and a server selected, it needs 10 elapsed minutes: a
        /// focus return after 4 minutes changes nothing, while one after 12 minutes resets state
        /// and sets forceAutoSelect; with false it always resets.
        /// </summary>
        private void resetAutoSelection(bool checkAutoRefreshTimer)
        {
            if ((DateTime.Now - lastRefreshTime).TotalMinutes >= AUTO_REFRESH_TIMER_MIN ||
                !checkAutoRefreshTimer || selectedServer == null)
            {
                setFreshState();
                lastRefreshTime = DateTime.Now;
                changedServer = false;
                manuallySelected = false;
                forceAutoSelect = true;
            }
        }

        /// <summary>
        /// Called on ENGINE_INIT so each runner reports start, end and error to this component.
        /// </summary>
        private void addHandlers(TestRunner runner)
        {
            runner.addStartHandler(startedHandler);
            runner.addEndHandler(endedHandler);
            runner.addErrorHandler(errorHandler);
        }

        private void errorHandler(ProgressListener.TestEvent evt, Suite suite, Util.JalvevanEngineException ex)
        {
            // An error at any stage ends the in-progress span begun by the Latency start.
            isTestInProgress = false;
        }

        /// <summary>
        /// Set on the Latency event and cleared only when Upload ends or on error, so the flag spans
        /// the whole run.
        /// </summary>
        private void startedHandler(ProgressListener.TestEvent evt, Suite suite)
        {
            switch(evt)
            {
                case ProgressListener.TestEvent.Latency:
                    isTestInProgress = true;
                    break;
            }
        }

        private void endedHandler(ProgressListener.TestEvent evt, Suite suite, Reading reading, settingsConfig config)
        {
            switch (evt)
            {
                case ProgressListener.TestEvent.Upload:
                    isTestInProgress = false;
                    break;
            }
        }

        void Update()
        {
            // The config is re-read only once per change, when newConfigAvailable is set.
            if (isConfigRetrieved() && newConfigAvailable)
            {
                servers = GlobalTestConfiguration.Instance.GetServers();
                client = GlobalTestConfiguration.Instance.GetServerConfigClient();
                settingsConfig config = GlobalTestConfiguration.Instance.GetServerConfigOptions();
                NUM_SERVERS_TO_PING = config.selectServerlatencySampleCount;
                newConfigAvailable = false;
            }

            // Nothing below runs until servers and client exist; the display code reads
            // client.isp.
            if (!isConfigRetrieved())
            {
                return;
            }

            if (forceAutoSelect)
            {
                forceAutoSelect = false;

                // Clearing the selection keeps both display blocks below idle until the measurer
                // reports.
                selectedServer = null;

                // The previous measurer is stopped so its late callbacks cannot overwrite the new
                // search.
                if (serverMeasurer != null && !serverMeasurer.IsCancelled())
                {
                    serverMeasurer.Cancel();
                    serverMeasurer.RemoveAllListeners();
                }

                serverMeasurer = new ServerLatencyMeasurer(servers.server, GlobalTestConfiguration.Instance.GetServerConfigOptions());
                // These callbacks only set fields; the display happens in a later Update.
                serverMeasurer.Ping((server, latency) =>
                {
                    selectedServer = server;
                    GlobalTestConfiguration.Instance.SetAutoSelectedServer(selectedServer);
                    AnalyticsFactory.addEvent("findServerSuccess",
                        new Dictionary<string, string>
                        {
                            { "serverSelectMethod", "Auto" },
                            { "ispId", client.ispId },
                            { "ispName", client.isp },
                            { "serverId", selectedServer.id },
                            { "serverName", selectedServer.name },
                            { "serverLocation", selectedServer.sponsor }
                        });
                }, (server, ex) =>
                {
                    // errored passes the server that failed, or null; a non-null value is then
                    // displayed below like any other selection.
                    selectedServer = server;
                    AnalyticsFactory.addEvent("findServerFailure");
                }, NUM_SERVERS_TO_PING);
            }

            // Any selection not picked by hand, auto or favorite, is replaced here by the stored
            // favorite when one exists.
            if (!changedServer && !manuallySelected && selectedServer != null && 
                GlobalTestConfiguration.Instance.GetFavoriteServer() != null)
            {
                selectedServer = GlobalTestConfiguration.Instance.GetFavoriteServer();
                gameObject.FadeIn(FadeInSeconds).start();
                setSponsorText(true);
                ServerLocation.text = selectedServer.name;
                IspName.text = client.isp;
                GlobalTestConfiguration.Instance.SetCurrentServer(selectedServer);
                changedServer = true;
                updateNetworkIcon();
            }
            else if (!changedServer && selectedServer != null)
            {
                // If the measurer is still running, for example after a manual pick, it is stopped
                // so it cannot replace the displayed choice.
                if (serverMeasurer != null && !serverMeasurer.IsCancelled())
                {
                    serverMeasurer.Cancel();
                    serverMeasurer.RemoveAllListeners();
                    forceAutoSelect = false;
                }
                Debug.Log("setting server " + selectedServer.name);
                gameObject.FadeIn(FadeInSeconds).start();
                setSponsorText(true);
                ServerLocation.text = selectedServer.name;
                IspName.text = client.isp;
                GlobalTestConfiguration.Instance.SetCurrentServer(selectedServer);
                changedServer = true;
                // Cleared once shown, so the favorite can again override the next non-manual
                // selection.
                manuallySelected = false;
                updateNetworkIcon();
            }
        }

        private bool isConfigRetrieved()
        {
            // Latches: once both values have been non-null, later nulls do not reset it.
            if (!configRetrieved && 
                GlobalTestConfiguration.Instance.GetServers() != null && 
                GlobalTestConfiguration.Instance.GetServerConfigClient() != null)
            {
                configRetrieved = true;
            }
            return configRetrieved;
        }

        private void OnDestroy()
        {
            // Undoes every subscription made in Awake and stops the icon task, so no callbacks
            // reach a destroyed component.
            GlobalTestConfiguration.Instance.SelectedChanged -= setManualSelection;
            GlobalTestConfiguration.Instance.FavoriteChanged -= setFavoriteSelection;
            GlobalTestConfiguration.Instance.SettingsConfigChanged -= configChanged;
            MessageKit<TestRunner>.removeObserver(EngineEvent.ENGINE_INIT, addHandlers);
            MessageKit.removeObserver(ServerSelectionEvent.AUTO_SELECT, resetAutoSelection);
            NavigationManager.RemoveTransitionCallback(onTransition);
            networkIconTask.stop();
        }

        private void setSponsorText(bool withChooseHint)
        {
            // The text is reset to the sponsor on each call, so the hint is appended at most once,
            // and only when the link exists and is enabled and no test is running.
            ServerName.text = selectedServer.sponsor;
            ChangeHostLink chl = transform.parent.GetComponentInChildren<ChangeHostLink>();
            if (withChooseHint && !ServerName.text.Contains(ChangeHostLink.CLICKABLE_HINT) &&
                !isTestInProgress && chl != null && chl.isLinkEnabled())
            {
                ServerName.text += ChangeHostLink.CLICKABLE_HINT;
            }
        }
    }
}
