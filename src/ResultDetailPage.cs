/*
 * Shows the details of one test result. On Awake it registers itself as the ResultDetail page and
 * subscribes to every transition. When a transition targets ResultDetail with a non-null param, it
 * fills the text fields, the packet loss icons and the connection icon. It also hands the result
 * to its child share and delete buttons.
 */
using Jalvevan.Store.DataModel;
using TMPro;
using UnityEngine;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;

public class ResultDetailPage : BasePage
{
    public TextMeshPro Latency;
    public TextMeshPro Download;
    public TextMeshPro Upload;
    public TextMeshPro Jitter;
    public GameObject PacketlossIcon;
    public GameObject PacketlossQuestionIcon;
    public GameObject PacketlossPercentage;
    public TextMeshPro Packetloss;
    public TextMeshPro DataUpload;
    public TextMeshPro DataDownload;
    public TextMeshPro ServerName;
    public TextMeshPro ServerLocation;
    public TextMeshPro ClientName;

    public SpriteRenderer wifi;
    public SpriteRenderer ethernet;
    public SpriteRenderer cellular;

    public TextMeshPro Location;
    public TextMeshPro ExternalIp;
    public TextMeshPro InternalIp;

    private void Awake()
    {
        Localize();
        NavigationManager.AddPage("ResultDetail", this.gameObject);
        // The callback is added in Awake rather than OnEnable, so it is registered whether or not
        // the page is currently active.
        NavigationManager.AddTransitionCallback(onTransition);
    }

    void OnEnable()
    {
        AnalyticsFactory.addEvent("openScreen", new System.Collections.Generic.Dictionary<string, string>() { { "screenName", "resultDetails" } });
    }

    /// <summary>
    /// Back passes null, so returning to this page keeps the values already shown.
    /// </summary>
    void onTransition(string previous, string next, object res)
    {
        if (res == null)
        {
            return;
        }
        if (next != "ResultDetail")
        {
            return;
        }

        // A non-JalvevanResult param becomes null here and the field writes below throw.
        var result = res as JalvevanResult;
        GetComponentInChildren<ShareButton>().SetResult(result);
        GetComponentInChildren<DeleteButton>().SetResult(result);

        // Format examples: latency 23.6 shows "24", speed 12.346 shows "12.35", data 5.27 shows
        // "5.3 MB".
        Latency.text = result.LatencyMS.ToString("0");
        Download.text = result.DownloadMbps.ToString("0.00");
        DataDownload.text = result.DownloadMB.ToString("0.0 MB");
        Upload.text = result.UploadMbps.ToString("0.00");
        DataUpload.text = result.UploadMB.ToString("0.0 MB");
        Jitter.text = result.JitterMS.ToString("0.00");

        // test not completed yet
        if (result.PacketlossPercentage == 100.0)
        {
            // A value of exactly 100.0 is treated as not yet measured, so the question icon shows
            // and the percentage is hidden.
            Packetloss.text = "...";
            packetLossDisplay(false);
        }
        else
        {
            Packetloss.text = result.PacketlossPercentage.ToString("0");
            packetLossDisplay(true);
        }
        ServerName.text = result.ServerName;
        ServerLocation.text = result.Sponsor;
        ClientName.text = result.ClientName;

        wifi.gameObject.SetActive(false);
        ethernet.gameObject.SetActive(false);
        cellular.gameObject.SetActive(false);
        // Only Ethernet and Wifi have their own icon; every other value shows the cellular icon.
        switch (result.connectionType)
        {
            case NetworkConnectionType.ConnectionType.Ethernet:
                ethernet.gameObject.SetActive(true);
                break;
            case NetworkConnectionType.ConnectionType.Wifi:
                wifi.gameObject.SetActive(true);
                break;
            default:
                cellular.gameObject.SetActive(true);
                break;
        }

        // Coordinates keep three decimals, e.g. "Lat 51.508 Lon -0.128".
        Location.text = string.Format("Lat {0:F3} Lon {1:F3}", result.Latitude, result.Longitude);
        ExternalIp.text = result.ExternalIp;
        InternalIp.text = result.InternalIp;
    }

    /// <summary>
    /// The question icon is always set opposite to the other two objects.
    /// </summary>
    private void packetLossDisplay(bool enabled)
    {
        PacketlossIcon.SetActive(enabled);
        PacketlossQuestionIcon.SetActive(!enabled);
        PacketlossPercentage.SetActive(enabled);
    }

}
