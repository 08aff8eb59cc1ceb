// The project's click debounce (DeleteDialog buttons, NavigationManager.TransitionTo).
using System.Diagnostics;

namespace Jalvevan.Util {
    /// <summary>
    /// IsWaitDone is false until DURATION_SECONDS of real time have passed since construction or since
    /// it last returned true; each true starts the wait again. So the click that opened a dialog cannot
    /// also press its buttons, and a second navigation click during a page slide is dropped.
    /// </summary>
    public class WaitUntilDuration {

        public const double DURATION_SECONDS = 0.5;

        private readonly Stopwatch watch = Stopwatch.StartNew();

        public bool IsWaitDone() {
            lock (watch) {
                if (watch.Elapsed.TotalSeconds < DURATION_SECONDS) {
                    return false;
                }
                watch.Restart();
                return true;
            }
        }
    }
}
