/*
 * Keeps a registry of named page objects and a stack of visited titles, and slides pages on and
 * off screen as the user moves forward or back. Pages are registered with AddPage, or with
 * SetStartingPage for the first, visible one. TransitionTo pushes a title and Back pops one; each
 * slides the outgoing page off screen and the incoming one on, raises onTransition at once, and
 * raises onTransitionComplete when the incoming slide ends. All state is static, so every page and
 * listener shares one stack. The error dialog helpers hide the current page's root hierarchy while
 * a single dialog instance is shown.
 */
using System;
using System.Collections.Generic;
using Assets.Jalvevan.Util;
using Prime31.ZestKit;
using Jalvevan.Store.DataModel;
using Jalvevan.Util;
using UnityEngine;

namespace Assets.Jalvevan.UI.Animation
{
    public static class NavigationManager
    {
        /// <summary>
        /// Maps a page title to its object; only the first object added under a title is kept.
        /// </summary>
        private static Dictionary<string, GameObject> pages = new Dictionary<string, GameObject>();
        /// <summary>
        /// Titles of visited pages, with the shown page on top; Back needs at least two entries.
        /// </summary>
        private static Stack<string> stack = new Stack<string>();
        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check even
        /// when no listener was added.
        /// </summary>
        private static event OnTransition onTransition = (previousPage, nextPage, obj) => { };
        private static event OnTransitionComplete onTransitionComplete = currentPage => { };
        private static float FadeInDuration = 0.4f;
        private static float FadeOutDuration = 0.4f;

        /// <summary>
        /// Guards the check and set of errorDlg, so Show and Dismiss each see at most one dialog.
        /// </summary>
        private static object errorDlgLock = new object();
        private static GameObject errorDlg = null;

        /// <summary>
        /// While IsWaitDone reports false, TransitionTo returns at once, so those calls are dropped
        /// rather than queued.
        /// </summary>
        private static WaitUntilDuration clickWait = new WaitUntilDuration();

        public delegate void OnTransition(string previousPage, string nextPage, object obj);

        public delegate void OnTransitionComplete(string currentPage);

        /// <summary>
        /// Registers the page as visible and pushes its title, making it the base that Back cannot
        /// pop past; the title is pushed even if it was already registered.
        /// </summary>
        public static void SetStartingPage(string title, GameObject page)
        {
            AddPage(title, page, true);
            stack.Push(title);
        }

        /// <summary>
        /// A title already present is ignored entirely, including the disable step.
        /// </summary>
        public static void AddPage(string title, GameObject page, bool isVisible = false)
        {
            if (!pages.ContainsKey(title))
            {
                pages.Add(title, page);
                if (!isVisible)
                {
                    disable(page);
                }
            }
        }

        /// <summary>
        /// Peek throws InvalidOperationException if no title has been pushed yet.
        /// </summary>
        public static GameObject GetCurrentPage()
        {
            return pages[stack.Peek()];
        }

        public static void TransitionTo(string title)
        {
            TransitionTo(title, null);
        }

        /// <summary>
        /// The unknown-title check runs before any state change, so a bad title leaves the stack
        /// and page positions untouched. The new page starts at the right off-screen point, and
        /// listeners receive param unchanged. Transitioning to the title already on top pushes it a
        /// second time.
        /// </summary>
        public static void TransitionTo(string title, object param)
        {
            if (!clickWait.IsWaitDone())
            {
                return;
            }

            if (!pages.ContainsKey(title))
            {
                throw new ArgumentOutOfRangeException("Invalid page title");
            }

            string prevPage = null;

            if (stack.Count > 0)
            {
                prevPage = stack.Peek();
                fadeOutToLeft(pages[prevPage]);
            }

            var page = pages[title];
            stack.Push(title);

            page.transform.position = getOffset();
            fadeInToLeft(page);

            onTransition(prevPage, title, param);
        }

        /// <summary>
        /// Pops the current title and slides the page beneath it in from the left off-screen point;
        /// listeners receive null as the param.
        /// </summary>
        public static void Back()
        {
            // Must have at least 2 pages present in the stack.
            if (stack.Count < 2)
            {
                return;
            }

            var fromPage = stack.Pop();
            var toPage = stack.Peek();

            fadeOutToRight(pages[fromPage]);
            pages[toPage].transform.position = getOffset(true);
            fadeInToRight(pages[toPage]);
            onTransition(fromPage, toPage, null);
        }

        public static void AddTransitionCompleteCallback(OnTransitionComplete onTransition)
        {
            onTransitionComplete += onTransition;
        }

        public static void RemoveTransitionCompleteCallback(OnTransitionComplete onTransition)
        {
            onTransitionComplete -= onTransition;
        }

        public static void AddTransitionCallback(OnTransition onTransition)
        {
            NavigationManager.onTransition += onTransition;
        }

        public static void RemoveTransitionCallback(OnTransition onTransition)
        {
            NavigationManager.onTransition -= onTransition;
        }

        /// <summary>
        /// Converts viewport x 1.5 (half a screen past the right edge) or, with isLeft, -0.5 (half
        /// a screen past the left edge) into a world x through the main camera; y and z are always
        /// zero.
        /// </summary>
        private static Vector3 getOffset(bool isLeft = false)
        {
            float offset = (isLeft) ? -0.5f : 1.5f;
            var v3 = new Vector3(offset, 0f, 0f);
            return new Vector3(Camera.main.ViewportToWorldPoint(v3).x, 0f, 0f);
        }

        private static void disable(GameObject gameObject)
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// The completion handler reads the stack top when the slide ends, not when it starts, so
        /// it reports whichever page is on top at that moment.
        /// </summary>
        private static void fadeInToLeft(GameObject gameObject)
        {
            gameObject.SetActive(true);
            gameObject.MoveLeft(getOffset().x, FadeInDuration)
                .setCompletionHandler(tw => { onTransitionComplete(stack.Peek()); }).start();
        }

        private static void fadeInToRight(GameObject gameObject)
        {
            gameObject.SetActive(true);
            gameObject.MoveRight(getOffset().x, FadeInDuration)
                .setCompletionHandler(tw => { onTransitionComplete(stack.Peek()); }).start();
        }

        /// <summary>
        /// The page is deactivated only after its slide finishes, so it stays visible during the
        /// animation.
        /// </summary>
        private static void fadeOutToLeft(GameObject gameObject)
        {
            gameObject.MoveLeft(getOffset().x, FadeOutDuration)
                .setCompletionHandler(tw => { gameObject.SetActive(false); })
                .start();
        }

        private static void fadeOutToRight(GameObject gameObject)
        {
            gameObject.MoveRight(getOffset().x, FadeOutDuration)
                .setCompletionHandler(tw => { gameObject.SetActive(false); })
                .start();
        }

        /// <summary>
        /// Returns early if a dialog is already open, so repeated calls show one dialog; a page
        /// must be on the stack.
        /// </summary>
        public static void ShowErrorDialog()
        {
            lock (errorDlgLock)
            {

                if (errorDlg != null)
                {
                    return;
                }

                var currentPage = pages[stack.Peek()];
                currentPage.transform.root.gameObject.SetActive(false);

                errorDlg = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/ErrorDialog"));
                errorDlg.updateLocalization();
                errorDlg.transform.position = new Vector3(0, 10);
            }
        }

        /// <summary>
        /// Does nothing when no dialog is open; otherwise destroys it, then sets both the current
        /// page's root and the page object itself active.
        /// </summary>
        public static void DismissErrorDialog()
        {
            lock (errorDlgLock)
            {
                if (errorDlg == null)
                {
                    return;
                }

                errorDlg.SetActive(false);
                UnityEngine.Object.Destroy(errorDlg);
                errorDlg = null;

                var currentPage = pages[stack.Peek()];
                currentPage.transform.root.gameObject.SetActive(true);
                currentPage.SetActive(true);
            }
        }
    }

}
