/*
 * Registers this GameObject as the "About" page after localizing its whole root hierarchy, and
 * logs an "openScreen" analytics event with screen name "about" every time it is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;

public class AboutPage: BasePage
{
    void Awake()
    {
        Localize();
        NavigationManager.AddPage("About", this.gameObject);
    }

    void OnEnable()
    {
        const string EVENT_NAME = "openScreen";
        var data = new Dictionary<string,string>()
            {
                {"screenName", "about"}
            };
        AnalyticsFactory.addEvent(EVENT_NAME, data);
    }
}
