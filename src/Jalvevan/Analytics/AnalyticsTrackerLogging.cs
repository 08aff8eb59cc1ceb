/*
 * AnalyticsTracker that only writes each call to the Unity log and sends nothing elsewhere. For an
 * event with attributes, each attribute is logged first, then the event.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Jalvevan.Analytics
{
    public class AnalyticsTrackerLogging : AnalyticsTracker
    {
        public void addAttribute(string key, string value)
        {
            Debug.Log(string.Format("Added attribute {0} with value {1}", key, value));
        }

        /// <summary>
        /// Attributes are logged one by one, in the dictionary's enumeration order.
        /// </summary>
        public void addAttributes(Dictionary<string, string> attributes)
        {
            foreach (KeyValuePair<string, string> entry in attributes)
            {
                addAttribute(entry.Key, entry.Value);
            }
        }

        public void addEvent(string evt)
        {
            Debug.Log("Added event " + evt);
        }

        public void addEvent(string evt, Dictionary<string, string> attributes)
        {
            addAttributes(attributes);
            addEvent(evt);
        }

        public void addTiming(string category, string name, long timing)
        {
            Debug.Log(string.Format("Added timing {0}: {1} - {2}", category, name, timing));
        }

        /// <summary>
        /// Nothing is stored, so this returns a fixed text built from the key rather than a value
        /// set with addAttribute.
        /// </summary>
        public string getAttributeValue(string key)
        {
            return "got attribute value for " + key;
        }

        public void logMessage(string message)
        {
            Debug.Log("Added message " + message);
        }
    }
}
