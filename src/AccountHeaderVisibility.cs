/*
 * A MonoBehaviour with an empty Start, so attaching it adds no runtime behavior.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

using Prime31.MessageKit;
using Jalvevan.Analytics;

public class AccountHeaderVisibility : MonoBehaviour
{
    private void Start()
    {
        
    }
}
