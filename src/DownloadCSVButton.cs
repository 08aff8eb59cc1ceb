/*
 * Visible only on the Results page; a tap just posts SHARE_CSV_RESULTS through MessageKit, leaving
 * the export to whatever observes that message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Newtonsoft.Json;
using System;

using Jalvevan;

public class DownloadCSVButton: ButtonBase, IPointerClickHandler
{

    public void OnPointerClick(PointerEventData eventData)
    {        
        MessageKit.post(ShareEvent.SHARE_CSV_RESULTS);
    }
    protected override void onTransition(string prev, string next, object context)
    {
        if (next.Equals("Results"))
        {
            this.enable();
        }else {
            this.disable();
        }
    }
}
