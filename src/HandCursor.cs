/*
 * Draws a custom hand texture in place of the system cursor while the pointer is over this UI
 * element. When a TextMeshPro is assigned, the hand shows only while the pointer is over one of
 * that text's links. Pointer enter and exit events set didEnter. Update recomputes showHand only
 * when the mouse has moved, and hides the system cursor while inside. OnGUI then paints the
 * texture at the pointer every GUI pass. Exit and disable both make the system cursor visible
 * again.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

public class HandCursor : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {
    public Texture2D cursorTexture;
    public int cursorWidth = 24;
    public int cursorHeight = 24;
    public Vector2 hotSpot = new Vector2(8, 0);
    public TextMeshPro TextMeshWithLinks;
    private Vector3 lastMouse = Vector3.zero;
    private bool showHand;
    private bool didEnter = false;
    private bool monitor = false;

    public void OnPointerEnter(PointerEventData eventData) {
        this.didEnter = true;
    }

    public void OnPointerExit(PointerEventData eventData) {
        this.didEnter = false;
        Cursor.visible = true;
    }

    public void Update() {
        try {
            if (lastMouse != Input.mousePosition) {
                lastMouse = Input.mousePosition;
                if (TextMeshWithLinks != null) {
                    // Returns -1 when no link lies under the point, and hit-tests through
                    // Camera.main.
                    int intersectingLink = TMP_TextUtilities.FindIntersectingLink(TextMeshWithLinks, Input.mousePosition, Camera.main);
                    if (intersectingLink >= 0) {
                        showHand = true;
                    } else {
                        showHand = false;
                    }
                } else {
                    // With no text assigned, the whole element counts as a hover area.
                    showHand = didEnter;
                }
                // The system cursor is changed only while inside, so it cannot be hidden again
                // after OnPointerExit has restored it.
                if (didEnter) {
                    Cursor.visible = !showHand;
                }
            }
        } catch (System.Exception) {}
    }

    public void OnGUI() {
        if (showHand) {
            Vector3 mousePos = Input.mousePosition;
            // GUI coordinates grow downward, so the screen y is flipped and hotSpot shifts the
            // texture onto the pointer. For example, mouse (100, 50) on a 600-pixel screen with
            // hotSpot (8, 0) gives a rect at x 92, y 550.
            GUI.DrawTexture(
                new Rect(
                    mousePos.x - hotSpot.x,
                    (Screen.height - Input.mousePosition.y) - hotSpot.y,
                    cursorWidth,
                    cursorHeight
                ),
                cursorTexture
            );
        }
    }

    public void OnDisable() {
        Cursor.visible = true;
    }
}
