/*
 * On click, clears both the favorite and the selected server so neither is pinned. It then posts
 * AUTO_SELECT through MessageKit, records the "Auto" choice in analytics and navigates back.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Jalvevan.Analytics;

namespace Jalvevan.UI.ServerSelection
{
    public class AutoSelectionClick : MonoBehaviour, IPointerClickHandler
    {
        public AutoSelectionClick()
        {
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            
            GlobalTestConfiguration.Instance.SetFavoriteServer(null);
            GlobalTestConfiguration.Instance.SetSelectedServer(null);
            MessageKit.post(ServerSelectionEvent.AUTO_SELECT);
            AnalyticsFactory.Tracker.addAttribute("serverSelectMethod", "Auto");            
            AnalyticsFactory.addEvent("selectServerAuto");

            // Runs after the configuration and analytics updates, so the page being returned to
            // already sees no selected server.
            NavigationManager.Back();
        }
    }
}
