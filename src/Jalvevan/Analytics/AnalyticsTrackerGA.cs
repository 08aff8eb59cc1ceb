/*
 * Collects analytics events from any thread and sends them to Google Analytics on Unity's main
 * thread. addEvent merges the event's attributes into a cumulative cache, then maps the event name
 * to a hit builder filled from that cache and queues it. addTiming and logMessage queue timing and
 * event hits directly. Update, run each frame, drains the three queues under the shared lock, logs
 * each hit and dispatches. Because the cache is never cleared, a value such as serverId supplied
 * by one event is still used by later events that don't supply it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Jalvevan.Analytics
{
    public class AnalyticsTrackerGA : MonoBehaviour, AnalyticsTracker
    {

        /// <summary>
        /// Must be assigned, in the inspector or through SetAnalytics, before Update finds a queued
        /// hit, since Update calls it without a check.
        /// </summary>
        public GoogleAnalyticsV4 googleAnalytics;

        /// <summary>
        /// Filled by callers on any thread and emptied only in Update; each enqueue and dequeue
        /// happens under lockObject.
        /// </summary>
        private Queue<EventHitBuilder> eventQueue;
        private Queue<AppViewHitBuilder> viewQueue;
        private Queue<TimingHitBuilder> timingQueue;

		/// <summary>
		/// One lock guards the attribute cache and every queue fill and drain. C# locks are
		/// re-entrant, so addEvent(string) calling into addAttributes while holding it does not
		/// deadlock.
		/// </summary>
		private object lockObject;

        // App cache of attributes.
        private Dictionary<string, string> attributes;

        //carrierName=5 carrierId=6 resultId=7 ispId=8 ispName=9 serverDistance=10 serverId=11 serverName=12 connectionType=15 serverLocation=16 serverSelectMethod=17 installDate=18 sessionId=21 resultSharedService=28
        private Dictionary<string, int> CUSTOM_DIMENSION_STRING = new Dictionary<string, int>()
        {
            {"carrierName",5 },
            {"carrierId",6 },
            {"resultId",7 },
            {"ispId",8 },
            {"ispName",9 },
            {"serverDistance",10 },
            {"serverId",11 },
            {"serverName",12 },
            {"connectionType",15 },
            {"serverLocation",16 },
            {"serverSelectMethod",17 },
            {"installDate",18 },
            {"sessionId",21 },
            {"resultSharedService",28 }
        };

        //resultDownload=1 resultUpload=2 resultPing=3 testCompleteAndUploaded=8 testBegun=9 testFailures=10 testCompleteNotUploaded=12
        private Dictionary<string, int> CUSTOM_METRIC_STRING = new Dictionary<string, int>()
        {
            {"resultDownload",1 },
            {"resultUpload",2 },
            {"resultPing",3 },
            {"testCompleteAndUploaded",8 },
            {"testBegun",9 },
            {"testFailures",10 },
            {"testCompleteNotUploaded",12 }
        };

        public AnalyticsTrackerGA()
        {

            eventQueue = new Queue<EventHitBuilder>();
            viewQueue = new Queue<AppViewHitBuilder>();
            timingQueue = new Queue<TimingHitBuilder>();
            lockObject = new object();
            attributes = new Dictionary<string, string>();

        }

        public void SetAnalytics(GoogleAnalyticsV4 googleAnalytics)
        {
            this.googleAnalytics = googleAnalytics;
        }

        /// <summary>
        /// A later value overwrites an earlier one for the same key; nothing is ever removed from
        /// the cache.
        /// </summary>
        public void addAttribute(string key, string value)
        {
            lock (lockObject)
            {
                attributes[key] = value;
            }
        }

        /// <summary>
        /// Copies attrs before looping so the loop never enumerates the dictionary it writes to.
        /// addEvent(string) passes the cache itself as attrs, and writing into a dictionary while
        /// enumerating it can throw.
        /// </summary>
        public void addAttributes(Dictionary<string, string> attrs)
        {
            lock (lockObject)
            {
                Dictionary<string, string> tmpDics = new Dictionary<string, string>(attrs);
                foreach (var attr in tmpDics)
                {
                    addAttribute(attr.Key, attr.Value);
                }
            }
        }

        /// <summary>
        /// Sends evt with only the attributes already cached; merging the cache into itself changes
        /// nothing.
        /// </summary>
        public void addEvent(string evt)
        {
            lock (lockObject)
            {
                addEvent(evt, attributes);
            }
        }

		/// <summary>
		/// Every key of attrs enters the cache before the switch, so the hit reads both this
		/// event's values and any left by earlier events. An event name with no case here, or a
		/// null name, still updates the cache but queues nothing. Dimension and metric indexes come
		/// from the two name-to-index tables, and a name absent from a table would yield index 0
		/// through safeVal.
		/// </summary>
		public void addEvent(string evt, Dictionary<string, string> attrs)
        {
            addAttributes(attrs);
            lock (lockObject)
            {
                EventHitBuilder eventHit = new EventHitBuilder();
                AppViewHitBuilder appViewHit = new AppViewHitBuilder();

                if (null != evt)
                {
					switch (evt)
					{
						case "tapAboutPageLink":
							eventHit.SetEventCategory("About Page").
								SetEventAction("Link Tap").
								SetEventLabel(safeVal(attributes, "aboutPageLink"));
							this.eventQueue.Enqueue(eventHit);
							break;
						case "deleteResults":
							eventHit.SetEventCategory("Result Deletion").
								SetEventAction(evt).
								SetEventLabel("resultDetails");
							this.eventQueue.Enqueue(eventHit);
							break;
						// Only the success case carries server details; findServerFailure sends
						// the bare action.
						case "findServerSuccess":
							eventHit.SetEventCategory("serverSearch").
								SetEventAction(evt).
								SetEventLabel(safeVal(attributes, "serverId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "ispId"), safeVal(attributes, "ispId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "ispName"), safeVal(attributes, "ispName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverId"), safeVal(attributes, "serverId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverName"), safeVal(attributes, "serverName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverLocation"), safeVal(attributes, "serverLocation"));
							this.eventQueue.Enqueue(eventHit);
							break;
						case "findServerFailure":
							eventHit.SetEventCategory("serverSearch").
								SetEventAction(evt);
							this.eventQueue.Enqueue(eventHit);
							break;
						// Screen views go to their own queue because Update logs them with
						// LogScreen rather than LogEvent.
						case "openScreen":
							appViewHit.SetScreenName(safeVal(attributes, "screenName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "installDate"), safeVal(attributes, "installDate"));
							this.viewQueue.Enqueue(appViewHit);
							break;
						case "tapTestShare":
							eventHit.SetEventCategory("Sharing").
								SetEventAction("Share Tap").
								SetEventLabel("jalvevan");
							this.eventQueue.Enqueue(eventHit);
							break;
						case "selectServer":
						case "selectServerAuto":
						case "setPreferredServer":
						case "unsetPreferredServer":
							eventHit.SetEventCategory("User Settings").
								SetEventAction(evt).
								SetEventLabel(safeVal(attributes, "serverId"));
							this.eventQueue.Enqueue(eventHit);
							break;
						// beginTest, completeTest and failTest carry the same six dimensions; they
						// differ in action text and in which counting metric is set to 1.
						case "beginTest":
							eventHit.SetEventCategory("Jalvevan").
								SetEventAction("Test Begin").
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "ispId"), safeVal(attributes, "ispId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "ispName"), safeVal(attributes, "ispName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverId"), safeVal(attributes, "serverId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverName"), safeVal(attributes, "serverName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverLocation"), safeVal(attributes, "serverLocation")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverSelectMethod"), safeVal(attributes, "serverSelectMethod")).
								SetCustomMetric(safeVal(CUSTOM_METRIC_STRING, "testBegun"), "1");
							this.eventQueue.Enqueue(eventHit);
							break;
						case "completeTest":
							eventHit.SetEventCategory("Jalvevan").
								SetEventAction("Test Complete - On Device").
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "ispId"), safeVal(attributes, "ispId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "ispName"), safeVal(attributes, "ispName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverId"), safeVal(attributes, "serverId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverName"), safeVal(attributes, "serverName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverLocation"), safeVal(attributes, "serverLocation")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverSelectMethod"), safeVal(attributes, "serverSelectMethod")).
								SetCustomMetric(safeVal(CUSTOM_METRIC_STRING, "testCompleteNotUploaded"), "1");
							this.eventQueue.Enqueue(eventHit);
							break;
						// Download, upload and ping values are sent as metrics, straight from the
						// cache as strings, so empty strings in the event's attributes arrive as
						// empty metric values.
						case "uploadTest":
							eventHit.SetEventCategory("Jalvevan").
								SetEventAction("Test Complete - Uploaded").
								SetCustomMetric(safeVal(CUSTOM_METRIC_STRING, "resultDownload"), safeVal(attributes, "resultDownload")).
								SetCustomMetric(safeVal(CUSTOM_METRIC_STRING, "resultUpload"), safeVal(attributes, "resultUpload")).
								SetCustomMetric(safeVal(CUSTOM_METRIC_STRING, "resultPing"), safeVal(attributes, "resultPing")).
								SetCustomMetric(safeVal(CUSTOM_METRIC_STRING, "testCompleteAndUploaded"), "1");
							this.eventQueue.Enqueue(eventHit);
							break;
						// The label joins error code and message around a literal " - null - ".
						// For example, errorCode 3 and message timeout give "3 - null - timeout",
						// and a missing key formats as an empty string.
						case "failTest":
							eventHit.SetEventCategory("Jalvevan").
								SetEventAction("Test Fail").
								SetEventLabel(string.Format("{0} - null - {1}", safeVal(attributes, "errorCode"), safeVal(attributes, "message"))).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "ispId"), safeVal(attributes, "ispId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "ispName"), safeVal(attributes, "ispName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverId"), safeVal(attributes, "serverId")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverName"), safeVal(attributes, "serverName")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverLocation"), safeVal(attributes, "serverLocation")).
								SetCustomDimension(safeVal(CUSTOM_DIMENSION_STRING, "serverSelectMethod"), safeVal(attributes, "serverSelectMethod")).
								SetCustomMetric(safeVal(CUSTOM_METRIC_STRING, "testFailures"), "1");
							this.eventQueue.Enqueue(eventHit);
							break;
					}
				}
			}
		}

        /// <summary>
        /// Builds the hit outside the lock; only the enqueue needs it.
        /// </summary>
        public void addTiming(string category, string name, long timing)
        {
            TimingHitBuilder timingHit = new TimingHitBuilder();
            timingHit.SetTimingCategory(category).SetTimingName(name).SetTimingInterval(timing);
            lock (lockObject)
            {
                this.timingQueue.Enqueue(timingHit);
            }
        }

        /// <summary>
        /// Reads the cache directly, so a key that was never cached raises KeyNotFoundException
        /// instead of returning null.
        /// </summary>
        public string getAttributeValue(string key)
        {
            return attributes[key];
        }

        /// <summary>
        /// Returns default(T) for a missing key: null for attribute strings and 0 for the index
        /// tables.
        /// </summary>
        private T safeVal<T>(Dictionary<string, T> dict, string key)
        {
            T value = default(T);
            dict.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Queues a DevMetrics event whose action is the message, bypassing the attribute cache and
        /// the event-name switch.
        /// </summary>
        public void logMessage(string message)
        {
            EventHitBuilder eventHit = new EventHitBuilder();
            eventHit.SetEventCategory("DevMetrics").SetEventAction(message);
            lock (lockObject)
            {
                this.eventQueue.Enqueue(eventHit);
            }
        }

        // check Queue, send events and views when exists in the game thread.
        void Update()
        {
            // The count test runs without the lock as a cheap check. The drain itself holds the
            // lock, so hits queued by another thread before the lock is taken are drained in this
            // pass too.
            if (eventQueue.Count > 0)
            {
                lock (lockObject)
                {
                    while (eventQueue.Count > 0)
                    {
                        EventHitBuilder eventHit = eventQueue.Dequeue();
                        googleAnalytics.LogEvent(eventHit);
                    }
                }
                // Dispatch runs after the lock is released, so callers on other threads are not
                // blocked while hits are sent.
                googleAnalytics.DispatchHits();
            }

            if (viewQueue.Count > 0)
            {
                lock (lockObject)
                {
                    while (viewQueue.Count > 0)
                    {
                        AppViewHitBuilder appViewHit = viewQueue.Dequeue();
                        googleAnalytics.LogScreen(appViewHit);
                    }
                }
                googleAnalytics.DispatchHits();
            }

            if (timingQueue.Count > 0)
            {
                lock (lockObject)
                {
                    while (timingQueue.Count > 0)
                    {
                        TimingHitBuilder timingHit = timingQueue.Dequeue();
                        googleAnalytics.LogTiming(timingHit);
                    }
                }
                googleAnalytics.DispatchHits();
            }


        }

    }
}
