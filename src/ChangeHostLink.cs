/*
 * Makes a text link that opens the ServerSelection page and disables it while a test runs. While
 * the component is enabled, the test-start message strips the clickable styling and the
 * test-complete message restores it.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

public class ChangeHostLink : MonoBehaviour, IPointerClickHandler
{
    HandCursor handCursor;
    bool isEnabled = true;
    /// <summary>
    /// Sprite tag appended to the text by show and stripped by hide.
    /// </summary>
    public static string CLICKABLE_HINT = "<sprite index=0>";

    void OnEnable()
    {
        MessageKit.addObserver(Events.JALVEVAN_ABOUT_TEST, hide);
        MessageKit.addObserver(Events.JALVEVAN_ABOUT_TEST_COMPLETE, show);
    }

    public bool isLinkEnabled()
    {
        return isEnabled;
    }

    void hide()
    {
        isEnabled = false;
        // disable handcursor
        handCursor.enabled = false;

        // change color to white (otherwise it's blue) when in results
        var textMesh = GetComponent<TextMeshPro>();
        textMesh.color = new Color32(255, 255, 255, 255);
        // Replace removes every copy of the hint, including extra copies left by repeated show
        // calls.
        textMesh.text = textMesh.text.Replace(CLICKABLE_HINT, string.Empty);
    }

    void show()
    {
        isEnabled = true;
        // enable handcursor
        handCursor.enabled = true;

        var textMesh = GetComponent<TextMeshPro>();
        textMesh.color = new Color32(28, 191, 255, 255);
        textMesh.text += CLICKABLE_HINT;
    }

    // Use this for initialization
    void Start()
    {
        // hide and show use handCursor, so they rely on Start having run first.
        handCursor = gameObject.GetComponent<HandCursor>();
    }

    /// <summary>
    /// Clicks are ignored while a test runs or while no server list is available.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (!isEnabled)
        {
            return;
        }

        if (Jalvevan.GlobalTestConfiguration.Instance.GetServers() == null)
        {
            return;
        }

        NavigationManager.TransitionTo("ServerSelection");
    }

    void OnDisable()
    {
        MessageKit.removeObserver(Events.JALVEVAN_ABOUT_TEST, hide);
        MessageKit.removeObserver(Events.JALVEVAN_ABOUT_TEST_COMPLETE, show);
    }
}
