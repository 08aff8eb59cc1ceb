/*
 * Title-and-body dialog whose Click runs a caller-supplied dismiss action, then hides a HandCursor
 * child found in Start. Clicks do nothing until SetOnDismiss has been called.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Dialog : MonoBehaviour
{
    public TMP_Text Title;
    public TMP_Text Body;

    private Action onDismiss;
    private HandCursor cursor;

    // Start is called before the first frame update
    void Start()
    {
        cursor = this.gameObject.GetComponentInChildren<HandCursor>();
    }

    public void Click()
    {
        if (onDismiss != null)
        {
            onDismiss();
            // Start may find no HandCursor child, so cursor can be null.
            if (cursor != null)
            {
                cursor.gameObject.SetActive(false);
            }
        }
    }

    public void SetOnDismiss(Action onOK)
    {
        this.onDismiss = onOK;
    }

    public void SetTitle(string title)
    {
        Title.text = title;
    }

    public void SetBody(string body)
    {
        Body.text = body;
    }
}
