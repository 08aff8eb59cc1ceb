/*
 * Click handler that only writes "CLICKED" to the Unity log.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LogInButton : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("CLICKED");
    }
}
