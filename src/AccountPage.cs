/*
 * Registers this GameObject with NavigationManager under "Account" after localizing its root
 * hierarchy, and on each enable logs an "openScreen" analytics event whose screenName is
 * "resultSummary".
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Jalvevan.UI.Animation;
using TMPro;
using Jalvevan;
using Jalvevan.Analytics;
using Prime31.MessageKit;
using Newtonsoft.Json;

public class AccountPage : BasePage
{
    void Awake()
    {
        Localize();
        NavigationManager.AddPage("Account", this.gameObject);
    }

    void OnEnable()
    {
        const string EVENT_NAME = "openScreen";
        var data = new Dictionary<string,string>()
            {
                {"screenName", "resultSummary"}
            };
        AnalyticsFactory.addEvent(EVENT_NAME, data);
    }


}
