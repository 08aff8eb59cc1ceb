/*
 * Exercises NavigationManager's static page registry, back stack and slide animation with bare
 * pages and a main camera. Engine time is stepped by hand so the slide can be seen part way and
 * after it ends. Transition callbacks report each move as the titles it goes from and to, and
 * completion callbacks report the title that arrived.
 */
using System;
using System.Collections.Generic;
using Assets.Jalvevan.UI.Animation;
using UnityEngine;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>NavigationManager's back stack and page slides (job 21).</summary>
    public class NavigationTests : Harness
    {
        [Fact]
        public void BackWithOnlyTheStartingPageDoesNothing()
        {
            MainCamera();
            GameObject gauge = Page("Gauge", true);
            int transitions = 0;
            NavigationManager.AddTransitionCallback((from, to, param) => transitions++);

            // The starting page is the only entry on the stack, so Back neither changes the page
            // nor raises a transition.
            NavigationManager.Back();

            Assert.Same(gauge, NavigationManager.GetCurrentPage());
            Assert.Equal(0, transitions);
        }

        [Fact]
        public void TransitionToAnUnknownTitleThrows()
        {
            MainCamera();
            Page("Gauge", true);
            // The real-time click debounce is waited out so the call reaches the title lookup
            // rather than being dropped.
            WaitOutClickDebounce();

            Assert.Throws<ArgumentOutOfRangeException>(() => NavigationManager.TransitionTo("Nowhere"));
        }

        [Fact]
        public void TransitionToSlidesTheNewPageInFromTheRightAndCompletesWithItOnTop()
        {
            MainCamera();
            GameObject gauge = Page("Gauge", true);
            GameObject results = Page("Results");
            var completed = new List<string>();
            NavigationManager.AddTransitionCompleteCallback(completed.Add);
            WaitOutClickDebounce();

            NavigationManager.TransitionTo("Results");

            Assert.True(results.activeSelf);
            Assert.Equal(Camera.ViewWidth, results.transform.position.x, 3); // viewport x 1.5
            // After 0.2 s the new page is part way across, the old page is still shown and no
            // completion has fired; by 0.45 s the slide has ended at x 0.
            Engine.Step(0.2f);
            Assert.InRange(results.transform.position.x, 1f, Camera.ViewWidth - 1f);
            Assert.Empty(completed);
            Assert.True(gauge.activeSelf);
            Engine.Step(0.25f);
            Assert.Equal(0f, results.transform.position.x, 3);
            Assert.Equal(new[] { "Results" }, completed);
            Assert.Same(results, NavigationManager.GetCurrentPage());
            Assert.False(gauge.activeSelf);
        }

        [Fact]
        public void BackAfterATransitionReturnsToThePreviousPage()
        {
            MainCamera();
            GameObject gauge = Page("Gauge", true);
            GameObject results = Page("Results");
            WaitOutClickDebounce();
            NavigationManager.TransitionTo("Results");
            // Lets the forward slide finish before the callback is added, so the callback records
            // only the move back.
            Engine.Step(0.5f);
            var moves = new List<string>();
            NavigationManager.AddTransitionCallback((from, to, param) => moves.Add(from + ">" + to));

            NavigationManager.Back();
            Engine.Step(0.5f);

            Assert.Equal(new[] { "Results>Gauge" }, moves);
            Assert.Same(gauge, NavigationManager.GetCurrentPage());
            Assert.True(gauge.activeSelf);
            Assert.Equal(0f, gauge.transform.position.x, 3);
            Assert.False(results.activeSelf);
        }
    }
}
