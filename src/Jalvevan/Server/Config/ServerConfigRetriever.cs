/*
 * Fetches an XML settings document from a config service, with device and app details in the query
 * string, and hands its sections to a success callback. Retrieve stores the optional custom server
 * URL, builds the request URL from the given default, and starts a WWWRetriable on the given
 * MonoBehaviour. The response comes back through onSuccess or onFailure. onSuccess deserializes
 * the XML into the generated settings type and picks each known section by its exact runtime type.
 * It fills empty defaults for config (with its dynamic part), traceroute, packet loss and result
 * upload, while client and servers stay null when absent. When a custom server URL was given, that
 * server is put in front of the received server list. Parse errors and network errors both reach
 * the failure callback as a single string.
 */
using Jalvevan.Server.Config.Generated;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using RestSharp.Contrib;
using System;

namespace Jalvevan.Server.Config
{
    public class ServerConfigRetriever
    {
        /// <summary>
        /// Retrieve does not read this constant; it builds the request from its own defaultUrl
        /// argument.
        /// </summary>
        public const string DEFAULT_URL = "https://config.example/api/windows/config.php";
        public delegate void OnFailure(string errorString);
        /// <summary>
        /// Client and servers can arrive as null when the document lacks those sections; the other
        /// four are never null, because onSuccess starts them as empty objects.
        /// </summary>
        public delegate void OnSuccess(settingsClient client, settingsConfig config, settingsServers servers, 
                                       settingsTraceroute traceroute, settingsPacketLoss packetloss, settingsResultUpload resultUpload);
        private OnSuccess success;
        private OnFailure failure;

        /// <summary>
        /// Replaced on every Retrieve, so Cancel reaches only the most recent request.
        /// </summary>
        private WWWRetriable retriable;
        /// <summary>
        /// Read inside onSuccess when the servers section is handled, so Retrieve sets it before
        /// the request is started.
        /// </summary>
        private string overrideServerUrl;

        public ServerConfigRetriever(OnSuccess success, OnFailure failure)
        {
            this.success = success;
            this.failure = failure;
        }

        /// <summary>
        /// A null or empty serverUrl means no custom server is added to the list; behavior is
        /// handed to WWWRetriable along with the two private callbacks.
        /// </summary>
        public void Retrieve(MonoBehaviour behavior, string defaultUrl, string serverUrl)
        {
            overrideServerUrl = serverUrl;
            string url = buildUrl(defaultUrl);
            retriable = new WWWRetriable(url, behavior, onSuccess, onFailure);
            retriable.Start();
        }

        /// <summary>
        /// Does nothing before the first Retrieve; after that it cancels only the latest request.
        /// </summary>
        public void Cancel()
        {
            if (retriable != null) retriable.Cancel();
        }

        private void onSuccess(string content)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(settings));
                // With DTDs ignored and no resolver, the reader does not fetch external entities
                // or DTDs named in the response.
                XmlReaderSettings readerSettings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Ignore,
                    XmlResolver = null
                };
                // Deserialize reports malformed XML as InvalidOperationException, which the first
                // catch below turns into a fixed message.
                settings settings = serializer.Deserialize(XmlReader.Create(new StringReader(content), readerSettings)) as settings;
                settingsClient settingsClient = null;
                // Config starts with an empty dynamic part so callers can read config.dynamic even
                // when the document has no config section.
                settingsConfig settingsConfig = new settingsConfig()
                {
                    dynamic = new settingsConfigDynamic()
                };
                // Client and servers have no default and stay null if their sections are missing.
                settingsServers settingsServers = null;
                settingsTraceroute settingsTraceroute = new settingsTraceroute();
                settingsPacketLoss settingsPacketLoss = new settingsPacketLoss();
                settingsResultUpload settingsResultUpload = new settingsResultUpload();

                // A settings element without any section is no config at all.
                if (settings.Items == null)
                {
                    failure("Unable to load config");
                    return;
                }

                // Matching is on the exact type, so subclasses are not picked up; if a section
                // repeats, the last one wins, and items of any other type are skipped.
                foreach (object obj in settings.Items)
                {
                    if (obj.GetType().Equals(typeof(settingsClient)))
                    {
                        settingsClient = obj as settingsClient;
                    }
                    else if (obj.GetType().Equals(typeof(settingsConfig)))
                    {
                        settingsConfig = obj as settingsConfig;
                        // Keeps the same guarantee as the default above: config.dynamic is never
                        // null after this loop.
                        if (settingsConfig.dynamic == null)
                        {
                            settingsConfig.dynamic = new settingsConfigDynamic();
                        }
                    }
                    else if (obj.GetType().Equals(typeof(settingsServers)))
                    {
                        settingsServers = obj as settingsServers;
                        if (!string.IsNullOrEmpty(overrideServerUrl))
                        {
                            // Example: 3 servers from the service become an array of 4, with the
                            // custom server at index 0 and the rest shifted by one. The latency
                            // measurer tries servers in array order, so the custom one is pinged
                            // first.
                            // A servers section without entries gives just the custom one.
                            settingsServers.server = settingsServers.server ?? new settingsServersServer[0];
                            settingsServersServer[] servers = new settingsServersServer[settingsServers.server.Length + 1];
                            settingsServersServer customServer = new settingsServersServer();
                            customServer.host = overrideServerUrl;
                            // The custom entry always gets id "1", and its host, url and name are
                            // all the raw override string.
                            customServer.id = "1";
                            customServer.url = overrideServerUrl;
                            customServer.name = overrideServerUrl;
                            customServer.sponsor = "Custom Server";
                            servers[0] = customServer;
                            // Copying starts at 1 because slot 0 already holds the custom server.
                            int index = 1;
                            foreach (settingsServersServer server in settingsServers.server)
                            {
                                servers[index++] = server;
                            }
                            settingsServers.server = servers;
                        }
                    }
                    else if(obj.GetType().Equals(typeof(settingsTraceroute)))
                    {
                        settingsTraceroute = obj as settingsTraceroute;
                    }
                    else if (obj.GetType().Equals(typeof(settingsPacketLoss)))
                    {
                        settingsPacketLoss = obj as settingsPacketLoss;
                    }
                    else if (obj.GetType().Equals(typeof(settingsResultUpload)))
                    {
                        settingsResultUpload = obj as settingsResultUpload;
                    }
                }
                // Called once, after every item has been read, so each section reflects its last
                // occurrence in the document.
                success(settingsClient, settingsConfig, settingsServers, settingsTraceroute, settingsPacketLoss, settingsResultUpload);
            }
            catch (InvalidOperationException)
            {
                // XmlSerializer wraps reader errors in InvalidOperationException, so most
                // malformed responses end here with this generic text rather than the parser's
                // message.
                failure("Unable to load config");
            }
            catch (XmlException e)
            {
                // XmlExceptions that reach this point keep their own message for the caller.
                failure(e.Message);
            }
        }

        private void onFailure(string errorString)
        {
            // Network-level failures from WWWRetriable pass through unchanged.
            failure(errorString);
        }

        /// <summary>
        /// Keeps any query parameters already in defaultUrl, overwrites same-named ones with device
        /// and app values, and always puts app_version last. For example, "config.php?x=1" becomes
        /// "config.php?x=1&amp;device_model=...&amp;...&amp;editor_set_version=...&amp;app_version=...".
        /// </summary>
        private string buildUrl(string defaultUrl)
        {
            UriBuilder builder = new UriBuilder(defaultUrl);
            try
            {
                var query = HttpUtility.ParseQueryString(builder.Query);

                query["device_model"] = SystemInfo.deviceModel;
                query["device_name"] = SystemInfo.deviceName;
                query["device_type"] = SystemInfo.deviceType.ToString();
                query["device_id"] = SystemInfo.deviceUniqueIdentifier;
                query["graphics_device_id"] = SystemInfo.graphicsDeviceID.ToString();
                query["graphics_device_name"] = SystemInfo.graphicsDeviceName;
                query["graphics_device_type"] = SystemInfo.graphicsDeviceType.ToString();
                query["graphics_device_vendor"] = SystemInfo.graphicsDeviceVendor;
                query["graphics_device_vendor_id"] = SystemInfo.graphicsDeviceVendorID.ToString();
                query["graphics_device_version"] = SystemInfo.graphicsDeviceVersion;
                query["operating_system"] = SystemInfo.operatingSystem;
                query["operating_system_family"] = SystemInfo.operatingSystemFamily.ToString();
                query["processor_count"] = SystemInfo.processorCount.ToString();
                query["processor_frequency"] = SystemInfo.processorFrequency.ToString();
                query["processor_type"] = SystemInfo.processorType;
                query["supports_location_service"] = SystemInfo.supportsLocationService.ToString();
                query["system_memory_size"] = SystemInfo.systemMemorySize.ToString();
                query["background_loading_priority"] = Application.backgroundLoadingPriority.ToString();
                query["build_guid"] = Application.buildGUID;
                query["cloud_project_id"] = Application.cloudProjectId;
                query["company_name"] = Application.companyName;
                query["identifier"] = Application.identifier;
                query["installer_name"] = Application.installerName;
                query["install_mode"] = Application.installMode.ToString();
                query["is_console_platform"] = Application.isConsolePlatform.ToString();
                query["is_editor"] = Application.isEditor.ToString();
                query["is_focused"] = Application.isFocused.ToString();
                query["is_mobile_platform"] = Application.isMobilePlatform.ToString();
                query["is_playing"] = Application.isPlaying.ToString();
                query["platform"] = Application.platform.ToString();
                query["product_name"] = Application.productName;
                query["runinbackground"] = Application.runInBackground.ToString();
                query["sandbox_type"] = Application.sandboxType.ToString();
                query["system_language"] = Application.systemLanguage.ToString();
                query["target_frame_rate"] = Application.targetFrameRate.ToString();
                query["unity_version"] = Application.unityVersion;
                query["editor_set_version"] = Application.version;

                // The string is rebuilt by hand in key order; values are URL-escaped, and keys are
                // written as they stand.
                string result = string.Empty;
                foreach (string key in query.Keys)
                {
                    result += string.Format("{0}={1}&", key, WWW.EscapeURL(query[key]));
                }
                result += string.Format("{0}={1}", "app_version", WWW.EscapeURL(AppVersion.VERSION));

                // Assigning Query replaces the whole query part of the URL, including the original
                // parameters, which were copied into query above.
                builder.Query = result;
            }
            catch(Exception e)
            {
                // Any exception while reading device values or building the string is only logged;
                // builder.Query is then left unset, so the URL falls back to defaultUrl with its
                // original query.
                Debug.Log(e);
            }
            return builder.Uri.ToString();
        }
    }
}
