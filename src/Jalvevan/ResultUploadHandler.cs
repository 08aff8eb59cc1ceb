/*
 * Sends finished test results to the configured result endpoint and keeps each one in the local
 * store until the server accepts it or it fails too often. A SUBMIT_RESULT message starts the
 * chain: the result becomes JSON, and a salted SHA-256 of that JSON serves as the seed to compress
 * and XOR-encode it. The request is then queued with the hash in a header. Update starts one
 * queued request per frame, and the reply either removes the results or counts a failure. After a
 * reply, at most once every TRY_EVERY_MINUTES, stored results are resent as one JSON array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Assets.Jalvevan.Result;
using Jalvevan.Result;
using Jalvevan.ResultHash;
using Jalvevan.Store.DataModel;
using UnityEngine;
using Prime31.MessageKit;

namespace Jalvevan
{
    public class ResultUploadHandler : MonoBehaviour, TestLifeCycle
    {
        /// <summary>
        /// Set only through the RESULT_DATA_COLLECTOR_READY message; AppSuspended and
        /// IsTestInProgress need it to be set first.
        /// </summary>
        private Assets.Jalvevan.Result.ResultDataCollector resultCollector;
        private JSONObject unityData;

        /// <summary>
        /// The most stored results sent in one retry batch.
        /// </summary>
        public static int MAX_UPLOAD_RESULTS = 10;
        /// <summary>
        /// A result is dropped once its failure count exceeds this value, so it survives three
        /// failed uploads and is removed at the fourth.
        /// </summary>
        public static int MAX_TRY_COUNT = 3;
        /// <summary>
        /// The minimum gap, in minutes, between retry batches started from updateDB.
        /// </summary>
        public static int TRY_EVERY_MINUTES = 10;
        /// <summary>
        /// Carries the hash that also served as the XOR seed for the payload.
        /// </summary>
        private static string CACHE_HEADER = "X-Cache-Id";
        private static string TRANSFER_ENCODING_HEADER = "X-Transfer-Encoding";
        private static string CONTENT_TYPE = "application/octet-stream; charset=utf-8";

        /// <summary>
        /// Starts at MinValue so that the first reply always triggers a retry batch.
        /// </summary>
        private DateTime lastUploadTime = DateTime.MinValue;

        /// <summary>
        /// One pending request: the URL and headers fixed at enqueue time, plus the results whose
        /// store entries the reply will update.
        /// </summary>
        private class UploadContext {
            public UploadContext(Dictionary<string, string> headers, byte[] payload, string url, List<JSONResult> models) {
                Headers = headers;
                Payload = payload;
                Url = url;
                Models = models;
            }
            public Dictionary<string, string> Headers { get; set; }
            public byte[] Payload { get; set; }
            public string Url { get; set; }
            public List<JSONResult> Models { get; set; }
        }

        /// <summary>
        /// Filled by upload(string...) and drained by Update; both touch it only while holding
        /// uploadQueueLock.
        /// </summary>
        private Queue<UploadContext> uploadQueue = new Queue<UploadContext> ();
        private object uploadQueueLock = new object ();

        /// <summary>
        /// Does nothing when no persistence manager exists. The first loaded result's app version
        /// and device id salt the whole batch. Each result's JSON is followed by a comma; the last
        /// comma is then dropped and brackets are added, so results A and B become "[A,B]".
        /// </summary>
        public void UploadFromLocalStore(int max) {
            if (GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager () == null) {
                return;
            }

            List<JSONResult> loadedModels = new List<JSONResult>();
            string currentAppVersion = null;
            string currentDeviceId = null;

            StringBuilder jsonString = new StringBuilder();
            foreach (JSONResult model in GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager ().LoadResults (max)) {
                if (currentAppVersion == null) {
                    currentAppVersion = model.AppVersion;
                    currentDeviceId = model.DeviceId;
                }
                jsonString.AppendFormat ("{0},", buildJSON (model));
                loadedModels.Add (model);
            }

            // Stays empty when LoadResults returned nothing, and then no request is queued.
            if (jsonString.Length > 0) {
                jsonString.Insert (0, "[");
                string str = jsonString.ToString ();
                str = str.Substring (0, str.Length - 1);
                str += "]";
                encodeAndUpload (str, currentAppVersion, currentDeviceId, loadedModels);
            }
        }

        /// <summary>
        /// Handler for SUBMIT_RESULT. It sends one result as a single JSON object, not as an array.
        /// </summary>
        private void encodeAndUpload(JSONResult model) {
            string jsonString = buildJSON (model);

            List<JSONResult> models = new List<JSONResult> (1);
            models.Add (model);

            encodeAndUpload (jsonString, model.AppVersion, model.DeviceId, models);
        }

        /// <summary>
        /// Success needs a non-empty reply and no error; then each result is announced and removed
        /// from the store, and otherwise each result gets one more failure. Either way, a retry
        /// batch follows when more than TRY_EVERY_MINUTES have passed since the last one, and this
        /// is how stored results get resent.
        /// </summary>
        private void updateDB(string response, string error, List<JSONResult> models) {
            if (!string.IsNullOrEmpty (response) && string.IsNullOrEmpty(error)) {
                foreach (var model in models) {
                    MessageKit<JSONResult>.post((int)PubSubMessages.RESULT_SUBMITTED_SUCCESSFULLY, model);
                    GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().RemoveResult(model);
                }
            } else {
                foreach (var model in models) {
                    updateStoreErrorCount (model);
                }
            }

            if ((DateTime.Now - lastUploadTime).TotalMinutes > TRY_EVERY_MINUTES) {
                lastUploadTime = DateTime.Now;
                UploadFromLocalStore (MAX_UPLOAD_RESULTS);
            }
        }

        private void encodeAndUpload (string jsonString, string appVersion, string deviceId, List<JSONResult> models)
        {
            Salter salter = new Salter (appVersion, deviceId);
            Digester digester = new Digester (salter);
            string hash = digester.Hash (jsonString);
            Obfuscator obfuscator = new Obfuscator ();
            string payload = obfuscator.encode (hash, Encoding.UTF8.GetBytes (jsonString));
            upload (payload, hash, models);
        }

        /// <summary>
        /// Only prepares the request; the network call happens later, when Update dequeues it. The
        /// endpoint is read now, so a later config change does not affect requests already queued.
        /// </summary>
        private void upload (string obfPayload, string seed, List<JSONResult> models)
        {
            // Four headers go out: the hash, a marker that the body is Base64 text, the content
            // type and the client user agent.
            Dictionary<string, string> Headers = new Dictionary<string, string> (3);
            Headers.Add (CACHE_HEADER, seed);
            Headers.Add (TRANSFER_ENCODING_HEADER, "base64");
            Headers.Add ("Content-Type", CONTENT_TYPE);
            Headers.Add ("User-Agent", WWWUtil.GetUserAgentString());

            string url = GlobalTestConfiguration.Instance.GetResultUploadConfig ().endpoint;
            byte[] utf8Payload = Encoding.UTF8.GetBytes (obfPayload);

            lock (uploadQueueLock) {
                uploadQueue.Enqueue (new UploadContext(Headers, utf8Payload, url, models));
            }
        }

        private int removeFromStore(JSONResult model) {
            return GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager ().RemoveResult (model);
        }

        /// <summary>
        /// Counts one failure. If the count now exceeds MAX_TRY_COUNT, the result is removed and
        /// RESULT_SUBMITTED_WITH_FAILURE is posted with its exception text passed through
        /// ToLength(256), or with an empty string. Otherwise the new count is saved back to the
        /// store. For example, a result at NumFailures 3 goes to 4 and is removed.
        /// </summary>
        private void updateStoreErrorCount(JSONResult model) {
            model.NumFailures++;
            if (model.NumFailures > MAX_TRY_COUNT) {
                removeFromStore (model);
                MessageKit<string>.post((int)PubSubMessages.RESULT_SUBMITTED_WITH_FAILURE, model.Exceptions==null?string.Empty:model.Exceptions.ToLength(256));
            } else {
                GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager ().UpdateResult (model);
            }
        }

        /// <summary>
        /// Writes the result as one JSON object with guid first, inserting each present part as its
        /// text, so each part must already be valid JSON. The exception text goes to the first
        /// missing stage in the order latency, download, upload. Download and upload get it only
        /// when the stage before them is present, and with all three stages present it becomes a
        /// top-level "error".
        /// </summary>
        private string buildJSON(JSONResult model) {

            StringBuilder jsonString = new StringBuilder();
            jsonString.Append ("{");
            jsonString.AppendFormat ("\"guid\": \"{0}\",", model.Guid);
            addNonNullValue (jsonString, "app", model.App);
            addNonNullValue (jsonString, "config", model.Config);
            addNonNullValue (jsonString, "device", model.Device);
            addNonNullValue (jsonString, "user", model.User);
            addNonNullValue (jsonString, "start", model.Start);
            addNonNullValue (jsonString, "end", model.End);
            addNonNullValue (jsonString, "packetLoss", model.PacketLoss);

            if (model.Latency == null && !string.IsNullOrEmpty (model.Exceptions)) {
                jsonString.Append (createError ("latency", model.Exceptions));
            } else if (model.Latency != null) {
                addNonNullValue (jsonString, "latency", model.Latency);
            }

            // With latency present, download missing and exception text E, the output holds
            // "download": { "error": { "exception": E } } and no upload entry.
            if (model.Latency != null && model.Download == null && !string.IsNullOrEmpty (model.Exceptions)) {
                jsonString.Append (createError ("download", model.Exceptions));
            } else if (model.Download != null) {
                addNonNullValue (jsonString, "download", model.Download);
            }

            if (model.Download != null && model.Upload == null && !string.IsNullOrEmpty (model.Exceptions)) {
                jsonString.Append (createError ("upload", model.Exceptions));
            } else if (model.Upload != null) {
                addNonNullValue (jsonString, "upload", model.Upload);
            }

            if (model.Latency != null && model.Download != null && model.Upload != null && !string.IsNullOrEmpty (model.Exceptions)) {
                jsonString.AppendFormat ("\"error\": {0},", model.Exceptions);
            }

            // Every entry ends with a comma and guid is always written, so there is always a
            // trailing comma to replace with the closing brace.
            string str = jsonString.ToString ();
            str = str.Substring (0, str.Length - 1);
            str += "}";
            return str;
        }

        /// <summary>
        /// The doubled braces are literal braces in the format string. createError("upload", "E")
        /// yields "upload": { "error": { "exception": E } } followed by a comma.
        /// </summary>
        private string createError(string block, string exceptions) {
            return string.Format("\"{0}\": {{ \"error\": {{ \"exception\": {1} }} }},", block, exceptions);
        }

        /// <summary>
        /// Skips the entry when either the key or the value is null. The value goes in through its
        /// string form, without quotes.
        /// </summary>
        private void addNonNullValue(StringBuilder builder, string key, object val) {
            if (key == null || val == null)
                return;
            builder.AppendFormat ("\"{0}\": {1},", key, val);
        }

        /// <summary>
        /// Both this method and IsTestInProgress delegate to the collector set by
        /// onDataCollectorReady.
        /// </summary>
        public void AppSuspended() {
            resultCollector.AppSuspended ();
        }

        public bool IsTestInProgress() {
            return resultCollector.IsDataCollectionInProgress ();
        }

        /// <summary>
        /// The architecture comes from substrings of the lower-cased OS string, checked in the
        /// order 64bit, 32bit, arm. So "Windows 10 64bit" gives x64, and a string containing both
        /// arm and 64bit also gives x64. The manufacturer field holds the device name.
        /// </summary>
        private ResultDevice newDevice() {
            ResultDevice device = new ResultDevice ();
            device.systemFamily = SystemInfo.operatingSystemFamily.ToString();
            device.version = SystemInfo.operatingSystem;

            string arch = "unknown";
            string operatingSystem = SystemInfo.operatingSystem.ToLower ();
            if (operatingSystem.Contains ("64bit")) {
                arch = "x64";
            } else if (operatingSystem.Contains ("32bit")) {
                arch = "x86";
            } else if (operatingSystem.Contains ("arm")) {
                arch = "ARM";
            }

            device.architecture = arch;
            device.manufacturer = SystemInfo.deviceName;
            device.model = SystemInfo.deviceModel;
            device.id = SystemInfo.deviceUniqueIdentifier;
            return device;
        }

        /// <summary>
        /// Unity runs Awake before Start, so the READY observer is registered before Start posts
        /// the collector, and this handler receives the collector it built.
        /// </summary>
        private void Awake()
        {
            MessageKit<Assets.Jalvevan.Result.ResultDataCollector>.addObserver ((int)PubSubMessages.RESULT_DATA_COLLECTOR_READY, onDataCollectorReady);
            MessageKit<JSONResult>.addObserver ((int)PubSubMessages.SUBMIT_RESULT, encodeAndUpload);
        }

        private void onDataCollectorReady(Assets.Jalvevan.Result.ResultDataCollector collector) {
            resultCollector = collector;
        }

        /// <summary>
        /// The userId read from PlayerPrefs is null if it was never stored. If tryGetUnityInfo
        /// caught an exception before its last lines, the applicationInfo and systemInfo fields may
        /// be absent from json.
        /// </summary>
        private void Start()
        {
            JSONObject json = tryGetUnityInfo ();

            ResultDevice device = newDevice ();

            ResultDataCollectorStandalone collector = new ResultDataCollectorStandalone (
                                                          PlayerPrefs.GetString ("userId", null),
                                                          UnityEngine.Application.productName,
                                                          device,
                                                          json.GetField ("applicationInfo"),
                                                          json.GetField ("systemInfo"));

            MessageKit<Assets.Jalvevan.Result.ResultDataCollector>.post ((int)PubSubMessages.RESULT_DATA_COLLECTOR_READY, collector);

        }

        /// <summary>
        /// Starts at most one request per frame, so queued uploads are spread across frames.
        /// </summary>
        void Update()
        {
            lock (uploadQueueLock) {
                if (uploadQueue.Count > 0) {
                    UploadContext context = uploadQueue.Dequeue ();
                    StartCoroutine (upload (context));
                }
            }
        }

        /// <summary>
        /// WWW with a body sends a POST, and the coroutine resumes when the request completes. A
        /// log line lists the guids, the STATUS header if present, the reply text and any error.
        /// Then updateDB settles the store, and the request is disposed.
        /// </summary>
        IEnumerator upload(UploadContext context) {
            WWW req = new WWW (context.Url, context.Payload, context.Headers);
            yield return req;

            StringBuilder response = new StringBuilder ();
            response.Append ("Transferred payload with guids ");
            foreach(var model in context.Models) {
                response.Append(model.Guid);
                response.Append(" ");
            }
            if (req.responseHeaders != null && req.responseHeaders.ContainsKey ("STATUS")) {
                response.Append(" with code ");
                response.Append (req.responseHeaders ["STATUS"]);
            }
            response.Append(" and message ");
            response.Append (req.text);
            if (req.error != null) {
                response.Append (" and error ");
                response.Append (req.error);
            }

            Debug.Log (response.ToString());

            updateDB (req.text, req.error, context.Models);
            req.Dispose ();
        }

        /// <summary>
        /// Gathers Unity system and application properties into systemInfo and applicationInfo
        /// objects. Any exception is logged and swallowed. Both objects are added to app only at
        /// the end, so a failure before those last two lines returns an empty object.
        /// </summary>
        public JSONObject tryGetUnityInfo()
        {
            JSONObject app = new JSONObject (JSONObject.Type.OBJECT);
            try{
                JSONObject systemInfo = new JSONObject (JSONObject.Type.OBJECT);
                JSONObject applicationInfo = new JSONObject (JSONObject.Type.OBJECT);
                systemInfo.AddField("batteryLevel", SystemInfo.batteryLevel);
                systemInfo.AddField("batteryStatus", SystemInfo.batteryStatus.ToString());
                systemInfo.AddField("deviceModel", SystemInfo.deviceModel);
                systemInfo.AddField("deviceName", SystemInfo.deviceName);
                systemInfo.AddField("deviceType", SystemInfo.deviceType.ToString());
                systemInfo.AddField("deviceUniqueIdentifier", SystemInfo.deviceUniqueIdentifier);
                systemInfo.AddField("graphicsDeviceID", SystemInfo.graphicsDeviceID);
                systemInfo.AddField("graphicsDeviceName", SystemInfo.graphicsDeviceName);
                systemInfo.AddField("graphicsDeviceType", SystemInfo.graphicsDeviceType.ToString());
                systemInfo.AddField("graphicsDeviceVendor", SystemInfo.graphicsDeviceVendor);
                systemInfo.AddField("graphicsDeviceVendorID", SystemInfo.graphicsDeviceVendorID);
                systemInfo.AddField("graphicsDeviceVersion", SystemInfo.graphicsDeviceVersion);
                systemInfo.AddField("graphicsMemorySize", SystemInfo.graphicsMemorySize);
                systemInfo.AddField("graphicsMultiThreaded", SystemInfo.graphicsMultiThreaded);
                systemInfo.AddField("graphicsShaderLevel", SystemInfo.graphicsShaderLevel);
                systemInfo.AddField("graphicsUVStartsAtTop", SystemInfo.graphicsUVStartsAtTop);
                systemInfo.AddField("maxCubemapSize", SystemInfo.maxCubemapSize);
                systemInfo.AddField("maxTextureSize", SystemInfo.maxTextureSize);
                systemInfo.AddField("operatingSystem", SystemInfo.operatingSystem);
                systemInfo.AddField("operatingSystemFamily", SystemInfo.operatingSystemFamily.ToString());
                systemInfo.AddField("processorCount", SystemInfo.processorCount);
                systemInfo.AddField("processorFrequency", SystemInfo.processorFrequency);
                systemInfo.AddField("processorType", SystemInfo.processorType);
                systemInfo.AddField("supportedRenderTargetCount", SystemInfo.supportedRenderTargetCount);
                systemInfo.AddField("supports2DArrayTextures", SystemInfo.supports2DArrayTextures);
                systemInfo.AddField("supports3DRenderTextures", SystemInfo.supports3DRenderTextures);
                systemInfo.AddField("supports3DTextures", SystemInfo.supports3DTextures);
                systemInfo.AddField("supportsAccelerometer", SystemInfo.supportsAccelerometer);
                systemInfo.AddField("supportsAudio", SystemInfo.supportsAudio);
                systemInfo.AddField("supportsComputeShaders", SystemInfo.supportsComputeShaders);
                systemInfo.AddField("supportsCubemapArrayTextures", SystemInfo.supportsCubemapArrayTextures);
                systemInfo.AddField("supportsGyroscope", SystemInfo.supportsGyroscope);
                systemInfo.AddField("supportsImageEffects", SystemInfo.supportsImageEffects);
                systemInfo.AddField("supportsInstancing", SystemInfo.supportsInstancing);
                systemInfo.AddField("supportsLocationService", SystemInfo.supportsLocationService);
                systemInfo.AddField("supportsMotionVectors", SystemInfo.supportsMotionVectors);
                systemInfo.AddField("supportsRawShadowDepthSampling", SystemInfo.supportsRawShadowDepthSampling);
                systemInfo.AddField("supportsRenderToCubemap", SystemInfo.supportsRenderToCubemap);
                systemInfo.AddField("supportsShadows", SystemInfo.supportsShadows);
                systemInfo.AddField("supportsSparseTextures", SystemInfo.supportsSparseTextures);
                systemInfo.AddField("supportsVibration", SystemInfo.supportsVibration);
                systemInfo.AddField("systemMemorySize", SystemInfo.systemMemorySize);
                systemInfo.AddField("usesReversedZBuffer", SystemInfo.usesReversedZBuffer);
                applicationInfo.AddField("absoluteURL", UnityEngine.Application.absoluteURL);
                applicationInfo.AddField("backgroundLoadingPriority", UnityEngine.Application.backgroundLoadingPriority.ToString());
                applicationInfo.AddField("buildGUID", UnityEngine.Application.buildGUID);
                applicationInfo.AddField("cloudProjectId", UnityEngine.Application.cloudProjectId);
                applicationInfo.AddField("companyName", UnityEngine.Application.companyName);
                applicationInfo.AddField("dataPath", UnityEngine.Application.dataPath);
                applicationInfo.AddField("genuine", UnityEngine.Application.genuine);
                applicationInfo.AddField("genuineCheckAvailable", UnityEngine.Application.genuineCheckAvailable);
                applicationInfo.AddField("identifier", UnityEngine.Application.identifier);
                applicationInfo.AddField("installerName", UnityEngine.Application.installerName);
                applicationInfo.AddField("installMode", UnityEngine.Application.installMode.ToString());
                applicationInfo.AddField("internetReachability", UnityEngine.Application.internetReachability.ToString());
                applicationInfo.AddField("isConsolePlatform", UnityEngine.Application.isConsolePlatform);
                applicationInfo.AddField("isEditor", UnityEngine.Application.isEditor);
                applicationInfo.AddField("isFocused", UnityEngine.Application.isFocused);
                applicationInfo.AddField("isMobilePlatform", UnityEngine.Application.isMobilePlatform);
                applicationInfo.AddField("isPlaying", UnityEngine.Application.isPlaying);
                applicationInfo.AddField("persistentDataPath", UnityEngine.Application.persistentDataPath);
                applicationInfo.AddField("platform", UnityEngine.Application.platform.ToString());
                applicationInfo.AddField("productName", UnityEngine.Application.productName);
                applicationInfo.AddField("runInBackground", UnityEngine.Application.runInBackground);
                applicationInfo.AddField("sandboxType", UnityEngine.Application.sandboxType.ToString());
                applicationInfo.AddField("streamedBytes", UnityEngine.Application.streamedBytes);
                applicationInfo.AddField("streamingAssetsPath", UnityEngine.Application.streamingAssetsPath);
                applicationInfo.AddField("systemLanguage", UnityEngine.Application.systemLanguage.ToString());
                applicationInfo.AddField("targetFrameRate", UnityEngine.Application.targetFrameRate);
                applicationInfo.AddField("temporaryCachePath", UnityEngine.Application.temporaryCachePath);
                applicationInfo.AddField("unityVersion", UnityEngine.Application.unityVersion);
                applicationInfo.AddField("version", UnityEngine.Application.version);
                app.AddField("systemInfo", systemInfo);
                app.AddField("applicationInfo", applicationInfo);
            }catch(Exception e){
                Debug.Log (e);
            }
            return app;
        }
    }
}
