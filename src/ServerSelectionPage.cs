/*
 * Registers this object as the ServerSelection page on Awake and records an openScreen event named
 * "settings" each time it is enabled, such as when navigation slides it in.
 */
using System.Collections.Generic;
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Jalvevan;
using Jalvevan.Analytics;
using Jalvevan.Store.DataModel;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ServerSelectionPage : BasePage
{
    private void Awake()
    {
        Localize();
        NavigationManager.AddPage("ServerSelection", gameObject);
    }

    void OnEnable()
    {
        AnalyticsFactory.addEvent("openScreen", new System.Collections.Generic.Dictionary<string, string>() { { "screenName", "settings" } });
    }
}
