/*
 * Slides its object down by MovementDelta when the app navigates to the test page and back up when
 * test results return, with each move taking MovementDurationSeconds.
 */
using Prime31.MessageKit;
using UnityEngine;

namespace Jalvevan.Server
{
    public class ServerSelectionAnim : MonoBehaviour
    {
        public float MovementDelta = 4f;
        public float MovementDurationSeconds = 0.3f;

        private void OnEnable()
        {
            MessageKit.addObserver(Note.NavigateToJalveVanPageEvent, goDown);
            MessageKit.addObserver(Note.TestEndResultsToBootstrapEvent, goUp);
        }

        private void goDown()
        {
            gameObject.MoveDown(MovementDelta, MovementDurationSeconds)
                .start();
        }

        private void goUp()
        {
            // The upward move waits one move duration before starting; with the defaults it waits
            // 0.3 s, then moves 4 units over 0.3 s.
            gameObject.MoveUp(MovementDelta, MovementDurationSeconds)
                .setDelay(MovementDurationSeconds)
                .start();
        }

        private void OnDisable()
        {
            MessageKit.removeObserver(Note.NavigateToJalveVanPageEvent, goDown);
            MessageKit.removeObserver(Note.TestEndResultsToBootstrapEvent, goUp);
        }
    }
}
