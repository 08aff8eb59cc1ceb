/*
 * Registers this GameObject with NavigationManager as "DebugSettings" after localizing its root
 * hierarchy, and on every enable logs an "openScreen" analytics event with screenName
 * "debugSettings".
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Jalvevan.Analytics;

public class DebugSettingsPage : BasePage
{
    void Awake()
    {
        Localize();
        NavigationManager.AddPage("DebugSettings", this.gameObject);
    }

    void OnEnable()
    {
        const string EVENT_NAME = "openScreen";
        var data = new Dictionary<string,string>()
            {
                {"screenName", "debugSettings"}
            };
        AnalyticsFactory.addEvent(EVENT_NAME, data);
    }
}
