/*
 * Turns test-runner and result messages into analytics events sent through AnalyticsFactory. The
 * constructor subscribes to MessageKit messages. When the engine-init message delivers a
 * TestRunner, addHandlers remembers its server and attaches start, error and end callbacks to it.
 * Those callbacks, and the share, delete and upload handlers, each build a string-to-string
 * attribute dictionary and pass it with an event name to AnalyticsFactory.addEvent. The server
 * field is the only shared state: it is set per runner and read by every runner callback through
 * createAttributes.
 */
using UnityEngine;
using Jalvevan.SharedSuite;
using Jalvevan.Store;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Store.DataModel;
using System.Collections.Generic;
using Jalvevan.Util;

namespace Jalvevan.Analytics {
	using TestEvent = Jalvevan.SharedSuite.ProgressListener.TestEvent;
	public class AnalyticsEventRecorder {

        private const int MessageCreatedTestRunner = EngineEvent.ENGINE_INIT;
        private const int MessageSharePress = ShareEvent.SHARE_RESULT;
        private const int MessageDeletePress = DeleteEvent.DELETE_RESULT;
        private const int MessageUploadFailed = Jalvevan.TestEvent.UPLOAD_FAILED;
        private const int MessageUploadSuccess = Jalvevan.TestEvent.UPLOAD_SUCCESS;

        /// <summary>
        /// Holds the server of the most recent runner announced by the engine-init message; a later
        /// runner overwrites it.
        /// </summary>
        private settingsServersServer server;
        public AnalyticsEventRecorder(ResultPersistenceManager persistence)
        {
			// Each subscription's generic argument must match the parameter type of the handler it
			// registers.
			Prime31.MessageKit.MessageKit<TestRunner>.addObserver(MessageCreatedTestRunner, this.addHandlers);
            Prime31.MessageKit.MessageKit<JalvevanResult>.addObserver(MessageSharePress, this.onShare); //ANALYTICS
            Prime31.MessageKit.MessageKit<JalvevanResult>.addObserver(MessageDeletePress, this.onDelete); //ANALYTICS

            Prime31.MessageKit.MessageKit<string>.addObserver(MessageUploadFailed, this.onUploadFailed);
            Prime31.MessageKit.MessageKit<JSONResult>.addObserver(MessageUploadSuccess, this.onUploadSuccess);
        }

        private void onUploadFailed(string obj)
        {
            AnalyticsFactory.addEvent("failUploadTest", new Dictionary<string, string>() {
                {"message",obj}
            });
        }

        /// <summary>
        /// A missing result or missing measurement becomes an empty string, so a null payload still
        /// produces an uploadTest event with three empty values.
        /// </summary>
        private void onUploadSuccess(JSONResult obj)
        {
            AnalyticsFactory.addEvent("uploadTest", new Dictionary<string, string>() {
                {"resultDownload",obj==null||obj.Download==null? string.Empty:obj.Download.ToString()},
                {"resultUpload",obj==null||obj.Upload==null? string.Empty:obj.Upload.ToString()},
                {"resultPing",obj !=null && obj.Latency != null ? obj.Latency.ToString() : string.Empty}
            });
        }

        private void onDelete(JalvevanResult result)
        {
            AnalyticsFactory.addEvent("tapDeleteDetailedResult", new Dictionary<string, string>() {
                {"resultId",result.Id.ToString()},
                {"resultDownload",result.Download.ToString()},
                {"resultUpload",result.Upload.ToString()},
                {"resultPing",result.Latency.ToString()},
            });
        }


        private void onShare(JalvevanResult result)
        {
            AnalyticsFactory.addEvent("tapTestShare", new Dictionary<string, string>() {
                {"resultId",result.Id.ToString()},
                {"resultDownload",result.Download.ToString()},
                {"resultUpload",result.Upload.ToString()},
                {"resultPing",result.Latency.ToString()},
            });
        }

        /// <summary>
        /// The server is captured here because the runner callbacks receive no server of their own.
        /// </summary>
        private void addHandlers(TestRunner runner)
        {
            server = runner.Server;
            runner.addStartHandler(startedHandler);
            runner.addErrorHandler(erroredHandler);
            runner.addEndHandler(endHandler);
        }

        private void startedHandler(TestEvent evt, Suite suite)
        {
            // Start callbacks fire per phase. Only the first phase, Latency, is reported as beginTest.
            if (evt == TestEvent.Latency)
            {
                var attrs = createAttributes(server);
                AnalyticsFactory.addEvent("beginTest", attrs);
            }
        }

        /// <summary>
        /// End callbacks also fire per phase; ends of phases other than Upload are ignored, so only
        /// finishing Upload yields completeTest.
        /// </summary>
        private void endHandler(TestEvent evt, Suite suite, Reading reading, settingsConfig config)
        {
			if (evt == TestEvent.Upload)
            {
                var attrs = createAttributes(server);
                AnalyticsFactory.addEvent("completeTest", attrs);
            }
        }

        /// <summary>
        /// Unlike start and end, every error callback is reported, whatever phase evt names.
        /// </summary>
        private void erroredHandler(TestEvent evt, Suite suite, JalvevanEngineException ex) {
            var attrs = createAttributes(server);
            attrs.Add("errorCode", ex.Code.ToString());
            attrs.Add("message", ex.Message.ToString());
            AnalyticsFactory.addEvent("failTest", attrs);
        }

        /// <summary>
        /// Returns a new dictionary on each call, so callers such as erroredHandler can add keys
        /// without affecting other events. ISP values come from the global server config and server
        /// values from the captured server.
        /// </summary>
        private Dictionary<string, string> createAttributes(settingsServersServer server)
        {
            var config = GlobalTestConfiguration.Instance.GetServerConfigClient();
            var attrs = new Dictionary<string, string>();

            attrs.Add("ispName", config.isp);
            attrs.Add("ispId", config.ispId);
            attrs.Add("serverId", server.id);
            attrs.Add("serverLocation", server.name);
            attrs.Add("serverName", server.sponsor);
            return attrs;

        }

    }
}
