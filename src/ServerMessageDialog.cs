/*
 * Shows the server settings message in a notice dialog, no more often than every three days,
 * whenever the global configuration reports new client settings with a non-empty message. The last
 * display time is kept in PlayerPrefs.
 */
using System;
using System.Text;
using UnityEngine;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Server;
using Jalvevan;
using Assets.Jalvevan.Util;

public class ServerMessageDialog : MonoBehaviour
{
    private static string NOTICE_KEY = "serverMessage";
	private static int SHOW_AFTER_NUM_DAYS = 3;

	void Awake()
	{
		GlobalTestConfiguration.Instance.SettingsClientChanged += onClientRetrieved;
	}

	private void onClientRetrieved(settingsClient config)
	{
		bool shouldShowMessage = false;
        string lastDateShown = PlayerPrefs.GetString(NOTICE_KEY, null);

		if(string.IsNullOrEmpty(config.msg)){
			return;
		}

		if (string.IsNullOrEmpty(lastDateShown))
		{
			shouldShowMessage = true;
		}
		else
		{
			DateTime lastShownDate = DateTime.Parse(lastDateShown, System.Globalization.CultureInfo.InvariantCulture);
			TimeSpan sinceLastShown = DateTime.Now.Subtract(lastShownDate);
			// Strictly greater: a message shown 3.5 days ago shows again, one shown exactly 3 days
			// ago does not.
			if(sinceLastShown.TotalDays > SHOW_AFTER_NUM_DAYS)
			{
				shouldShowMessage = true;
			}
		}	

		if (shouldShowMessage)
		{
			// The whole scene root is hidden while the dialog is up and is reactivated on dismiss.
			transform.root.gameObject.SetActive(false);
			GameObject dlgGO = (GameObject)Instantiate(Resources.Load("Prefabs/Dialog"));
			dlgGO.transform.position = new Vector3(0, 10, -10);

			Dialog noticeDlg = dlgGO.GetComponentInChildren<Dialog>();
	        noticeDlg.SetTitle("Notice");
	        noticeDlg.SetBody(config.msg);

			TranslationUtil.updateLocalization(dlgGO);
	        noticeDlg.SetOnDismiss(() => 
			{
	            dlgGO.SetActive(false);
				Destroy(dlgGO);
				transform.root.gameObject.SetActive(true);
	        });

			// The time is saved when the dialog opens, not when it is dismissed, and in the
			// invariant culture so that the Parse above reads it back.
			PlayerPrefs.SetString(NOTICE_KEY, DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
