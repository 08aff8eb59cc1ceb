/*
 * Static entry point for analytics events: forwards each call to the Tracker set on it and
 * silently drops events while none is assigned.
 */
using System.Collections.Generic;

namespace Jalvevan.Analytics
{
    public class AnalyticsFactory {


		public static AnalyticsTracker Tracker { get; set; }

		public static void addEvent(string evt){
			if (Tracker != null) {
				Tracker.addEvent(evt);
			}
		}
		public static void addEvent(string evt, Dictionary<string, string> attributes){
			if (Tracker != null) {
				Tracker.addEvent(evt, attributes);
			}
		}
	}
}
