using Jalvevan.Analytics;
using System.Reflection;
using TMPro;
using UnityEngine;

/// <summary>
/// Builds the on-screen version label and records it as an analytics attribute.
/// </summary>
public class AppVersion : MonoBehaviour
{
    private static string UPDATE_TEXT = " (<link=update><#2cc0f5>Update</color></link>)";
    public static string VERSION = Assembly.GetExecutingAssembly().GetName().Version.ToString();
    public TextMeshPro VersionTextMesh;
    private static string OS_VERSION = "unknown";

    private void Awake()
    {
        OS_VERSION = SystemInfo.operatingSystem;
    }
    // Start is called before the first frame update
    void Start()
    {
        // The attribute below receives the bare version number, without the update link markup.
        VersionTextMesh.text = "v" + VERSION + UPDATE_TEXT;
        AnalyticsFactory.Tracker.addAttribute("versionName", VERSION);
    }

    public static string GetOperatingSystemVersion()
    {
        return OS_VERSION;
    }
}
