/*
 * Registers this object as the Results page on Awake and records an openScreen analytics event
 * each time it is enabled.
 */
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;

public class ResultPage : BasePage
{
    void Awake()
    {
        Localize();
        NavigationManager.AddPage("Results", gameObject);
    }

    void OnEnable()
    {
        AnalyticsFactory.addEvent("openScreen", new System.Collections.Generic.Dictionary<string, string>() { { "screenName", "results" } });
    }
}
