/*
 * Share button that stays hidden until a test result is saved, then hands that result to a
 * ShareButton and fades in. Navigating to the test page or restarting hides it near-instantly
 * through the parameterless disable defined here. The save arrives in onSaved, which only sets
 * showButton, and the next Update performs the enable.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Jalvevan;
using Jalvevan.Store.DataModel;
using Jalvevan.Analytics;
using UnityEngine;

public class GaugeShareButton : ButtonBase
{
    public ShareButton shareButton;
    private bool showButton;

    /// <summary>
    /// Subscribes to result saves now, or later once the persistence manager exists. OnDisable
    /// unsubscribes.
    /// </summary>
    private void OnEnable()
    {
        MessageKit.addObserver(Note.NavigateToJalveVanPageEvent, disable);
        MessageKit.addObserver(Note.RestartJalvevan, disable);
        // If the persistence manager does not exist yet, the OnSaved subscription waits for its
        // creation event.
        if (GlobalTestConfiguration.Instance.GetResultPersistenceManager() == null)
        {
            Jalvevan.GlobalTestConfiguration.Instance.ResultPersistenceCreated += (mngr) => { subscribeToSaved(); };
        }else
        {
            subscribeToSaved();
        }  
    }

    public void disable()
    {
        disable(0.0001f);
    }

    void subscribeToSaved()
    {
        Jalvevan.GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnSaved += onSaved;
    }

    void onSaved(JalvevanResult res)
    {
	        if (shareButton == null)
	        {
		        // The ShareButton is looked up on this object only when none was assigned; if none
		        // is found, the flag stays false and the button stays hidden.
		        shareButton = GetComponent<ShareButton>();
	        }
	        
            if (shareButton != null)
            {
                shareButton.SetResult(res);
                showButton = true;
            }
    }

    private void Awake()
    {
        disable(0.0001f);
    }

    private void Update()
    {
        if(showButton)
        {
            showButton = false;
            enable();
        }
    }
    private void OnDisable()
    {
        MessageKit.removeObserver(Note.NavigateToJalveVanPageEvent, disable);
        MessageKit.removeObserver(Note.RestartJalvevan, disable);
        if (GlobalTestConfiguration.Instance.GetResultPersistenceManager() != null)
        {
            GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnSaved -= onSaved;
        }
    }
}
