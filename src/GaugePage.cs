using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// The starting page for navigation. Registered in Awake so it exists before other objects' Start.
/// </summary>
public class GaugePage : BasePage
{
    private void Awake()
    {
        Localize();
        NavigationManager.SetStartingPage("Gauge", gameObject);
    }

    /// <summary>
    /// Sends the page's view each time it is shown, like the other pages do in OnEnable.
    /// </summary>
    private void OnEnable()
    {

        string eventName = "openScreen";
        var output = new Dictionary<string, string>();
        output.Add("screenName", "jalvevan");
        AnalyticsFactory.addEvent(eventName, output);
    }
}
