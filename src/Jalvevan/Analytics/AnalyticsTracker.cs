// The project's analytics tracker interface (AnalyticsTrackerGA, AnalyticsTrackerLogging).
using System.Collections.Generic;

namespace Jalvevan.Analytics
{
    /// <summary>
    /// Declares calls only: how attributes, events, timings and messages are stored or sent, and
    /// what getAttributeValue returns for an unknown key, depend on the implementing class.
    /// </summary>
    public interface AnalyticsTracker
    {
        void addAttribute(string key, string value);
        void addAttributes(Dictionary<string, string> attributes);
        void addEvent(string evt);
        void addEvent(string evt, Dictionary<string, string> attributes);
        void addTiming(string category, string name, long timing);
        string getAttributeValue(string key);
        void logMessage(string message);
    }
}
