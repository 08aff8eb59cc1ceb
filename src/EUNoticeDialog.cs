/*
 * Shows a privacy notice dialog when the server settings config arrives, at most once every
 * euPrivacyRemindFrequency days. The last time it was shown is kept in PlayerPrefs as an
 * invariant-culture date string. While the notice is up, this object's root is hidden. Dismissing
 * the notice destroys the dialog and shows the root again. The handler is subscribed in Awake, so
 * a config change raised before this object awakes is not seen.
 */
using Assets.Jalvevan.Util;
using Jalvevan;
using Jalvevan.Server.Config.Generated;
using System;
using System.Globalization;
using UnityEngine;

public class EUNoticeDialog : MonoBehaviour
{
    private static string NOTICE_KEY = "eunotice";

    void Awake()
    {
        GlobalTestConfiguration.Instance.SettingsConfigChanged += onConfigRetrieved;
    }

    void onConfigRetrieved(settingsConfig config)
    {
        bool showIt = false;

        string readDate = PlayerPrefs.GetString(NOTICE_KEY, null);
        int threshhold = config.euPrivacyRemindFrequency;
        // A zero or negative frequency turns the notice off completely, whatever date is stored.
        if (threshhold <= 0)
        {
            return;
        }

        if (String.IsNullOrEmpty(readDate))
        {
            showIt = true;
        }
        else
        {
            // Example: with a threshold of 30 and a stored time 31 days ago, TotalDays is 31, so
            // the notice shows again.
            DateTime then = DateTime.Parse(readDate, CultureInfo.InvariantCulture);
            TimeSpan diff = DateTime.Now.Subtract(then);
            if ((threshhold > 0) && (diff.TotalDays >= threshhold))
            {
                showIt = true;
            }
        }

        if (showIt)
        {
            this.gameObject.transform.root.gameObject.SetActive(false);

            GameObject dlg = Instantiate(Resources.Load<GameObject>("Prefabs/Dialog"));
            dlg.transform.position = new Vector3(0, 10, -10);
            Dialog d = dlg.GetComponentInChildren<Dialog>();
            d.SetTitle("Privacy Notice");
            d.SetBody("Ralretix collects certain data through Jalvevan that may be considered personally identifiable, such as your IP address, unique device identifiers or location. Ralretix believes it has a legitimate interest to share this data with internet providers, hardware manufacturers and industry regulators to help them understand and create a better and faster internet. For further information including how the data may be shared, where the data may be transferred and Ralretix’s contact details, please see our <link=privacy><#2cc0f5>Privacy Policy</color></link>.");
            Assets.Jalvevan.Util.TranslationUtil.updateLocalization(dlg);

            d.SetOnDismiss(() => {
                dlg.SetActive(false);
                Destroy(dlg);
                this.gameObject.transform.root.gameObject.SetActive(true);
            });

            // The timestamp is written when the notice is shown, not when it is dismissed.
            PlayerPrefs.SetString(NOTICE_KEY, DateTime.Now.ToString(CultureInfo.InvariantCulture));
        }
    }
}
