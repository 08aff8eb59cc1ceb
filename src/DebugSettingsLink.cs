/*
 * Opens the DebugSettings page on click; the link deactivates itself in Start, so it stays hidden
 * until something else activates it.
 */
using Assets.Jalvevan.UI.Animation;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

public class DebugSettingsLink : MonoBehaviour, IPointerClickHandler
{
    TMP_Text settingsTextMesh;

    public void OnPointerClick(PointerEventData eventData)
    {
        NavigationManager.TransitionTo("DebugSettings");
    }

    // Use this for initialization
    public void Start()
    {
        settingsTextMesh = gameObject.GetComponent<TMP_Text>();
        gameObject.SetActive(false);
    }

}
