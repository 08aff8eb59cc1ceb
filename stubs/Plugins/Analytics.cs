// Stand-in for the GoogleAnalyticsV4 plug-in and its hit builders: logs each hit and sends nothing.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    /// <summary>
    /// Every line logged, in order, so tests can see what reached the tracker.
    /// </summary>
    public static readonly List<string> Hits = new List<string>();

    public string bundleVersion;

    private static void Log(string line)
    {
        lock (Hits)
        {
            Hits.Add(line);
        }
        Debug.Log(line);
    }

    /// <summary>
    /// The plug-in starts a tracker session here, while this stub only records a line. A
    /// bundleVersion that was never set prints as an empty string.
    /// </summary>
    public void StartSession()
    {
        Log("Analytics session start, version " + bundleVersion);
    }

    public void StopSession()
    {
        Log("Analytics session stop");
    }

    public void LogEvent(EventHitBuilder hit)
    {
        Log("Analytics event: category=" + hit.category + ", action=" + hit.action + ", label=" + hit.label
            + ", dimensions=" + hit.dimensions + ", metrics=" + hit.metrics);
    }

    public void LogScreen(AppViewHitBuilder hit)
    {
        Log("Analytics screen: name=" + hit.screenName + ", dimensions=" + hit.dimensions);
    }

    public void LogTiming(TimingHitBuilder hit)
    {
        Log("Analytics timing: category=" + hit.category + ", name=" + hit.name + ", interval=" + hit.interval);
    }

    /// <summary>
    /// Nothing is queued, so there is nothing to send.
    /// </summary>
    public void DispatchHits()
    {
    }
}

public class EventHitBuilder
{
    internal string category, action, label, dimensions = "{}", metrics = "{}";

    public EventHitBuilder SetEventCategory(string value)
    {
        category = value;
        return this;
    }

    public EventHitBuilder SetEventAction(string value)
    {
        action = value;
        return this;
    }

    public EventHitBuilder SetEventLabel(string value)
    {
        label = value;
        return this;
    }

    public EventHitBuilder SetCustomDimension(int index, string value)
    {
        dimensions = AppViewHitBuilder.Append(dimensions, index, value);
        return this;
    }

    public EventHitBuilder SetCustomMetric(int index, string value)
    {
        metrics = AppViewHitBuilder.Append(metrics, index, value);
        return this;
    }
}

public class AppViewHitBuilder
{
    internal string screenName, dimensions = "{}";

    // Adds "index:value" to a "{...}" list.
    internal static string Append(string list, int index, string value)
    {
        return list.Substring(0, list.Length - 1) + (list.Length > 2 ? ", " : "") + index + ":" + value + "}";
    }

    public AppViewHitBuilder SetScreenName(string value)
    {
        screenName = value;
        return this;
    }

    public AppViewHitBuilder SetCustomDimension(int index, string value)
    {
        dimensions = Append(dimensions, index, value);
        return this;
    }
}

public class TimingHitBuilder
{
    internal string category, name;
    internal long interval;

    public TimingHitBuilder SetTimingCategory(string value)
    {
        category = value;
        return this;
    }

    public TimingHitBuilder SetTimingName(string value)
    {
        name = value;
        return this;
    }

    public TimingHitBuilder SetTimingInterval(long value)
    {
        interval = value;
        return this;
    }
}
