/*
 * Tests for fading pages, text links and buttons, driven by the harness's simulated engine frames
 * rather than real time. Each test builds its own objects and steps the engine so that fades and
 * startup run, then checks the tags, alphas, logged URLs, current page or collider state. Text
 * creates faded children for the fade test, Frames advances time in fixed steps, and At turns a
 * character index into a click position. Only tests that navigate set up a camera and pages.
 */
using System.Linq;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Server.Config.Generated;
using Prime31.MessageKit;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>Fades, links and buttons of the pages (jobs 5, 15, 17, 21).</summary>
    public class UiComponentTests : Harness
    {
        static TextMeshPro Text(GameObject parent, string name, float alpha)
        {
            // The child is parented to the panel so that a fade started on the panel reaches it.
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            TextMeshPro text = child.AddComponent<TextMeshPro>();
            text.alpha = alpha;
            return text;
        }

        static void Frames(int count, float deltaTime)
        {
            for (int i = 0; i < count; i++) Engine.Step(deltaTime);
        }

        // A click on the visible character at index, on the one line a text lays out at the origin.
        static PointerEventData At(int index)
        {
            // Adding 0.5 puts the click at the centre of the character's cell, so index 16 lands
            // at x = 16.5 character widths, inside the 17th visible character.
            return new PointerEventData { position = new Vector2((index + 0.5f) * TMP_Text.CharWidth, 0f) };
        }

        [Fact]
        public void FadeTagsAChildThatStaysHiddenAndLeavesItHiddenOnTheNextFadeIn()
        {
            var parent = new GameObject("panel");
            TextMeshPro hidden = Text(parent, "hidden", 0f);
            TextMeshPro shown = Text(parent, "shown", 1f);

            // A 0.1 s fade is stepped by four 0.05 s frames, 0.2 s in all, so it has surely ended
            // before the checks.
            parent.FadeOut(0.1f).start();
            Frames(4, 0.05f);
            Assert.Equal("Hidden", hidden.gameObject.tag);
            Assert.Equal(0f, shown.alpha, 3);

            parent.FadeIn(0.1f).start();
            Frames(4, 0.05f);
            Assert.Equal(1f, shown.alpha, 3);
            // The hidden child keeps alpha 0 through the fade-in, and its tag is cleared back to
            // Untagged.
            Assert.Equal(0f, hidden.alpha);
            Assert.Equal("Untagged", hidden.gameObject.tag);
        }

        [Fact]
        public void LinksOpensTheUrlOfTheClickedLinkAndNothingBesideTheLinks()
        {
            var about = new GameObject("about");
            about.AddComponent<TextMeshPro>().text = "See <link=privacy>Privacy</link> or <link=terms>Terms</link>";
            Links links = about.AddComponent<Links>();
            // One engine step runs the components' startup before any click.
            Engine.Step();

            // Visible text "See Privacy or Terms": index 16 is in "Terms", index 12 in " or ".
            string log = CaptureLog(() =>
            {
                links.OnPointerClick(At(16));
                links.OnPointerClick(At(12));
            });

            // Only OpenURL lines are kept from the log, so other output is ignored; the single
            // entry shows that the click in " or " opened nothing.
            Assert.Equal(new[] { "OpenURL: https://www.netmeter-vendor.example/terms" },
                log.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("OpenURL")));
        }

        [Fact]
        public void ChangeHostLinkIgnoresClicksWhileHiddenDuringATest()
        {
            MainCamera();
            Page("Gauge", true);
            Page("ServerSelection");
            GlobalTestConfiguration.Instance.SetServerConfig(new settingsClient { lat = "51.5", lon = "0" }, new settingsConfig(),
                new settingsServers { server = new settingsServersServer[0] }, null, null, null);
            var host = new GameObject("host");
            host.AddComponent<TextMeshPro>().text = "Change server";
            host.AddComponent<HandCursor>();
            ChangeHostLink link = host.AddComponent<ChangeHostLink>();
            Engine.Step();
            // The wait comes before the clicks, so a rejected click can only come from the test
            // state.
            WaitOutClickDebounce();

            // While the test runs, a click leaves the current page at Gauge; after the completion
            // message, the same click moves to ServerSelection.
            MessageKit.post(Events.JALVEVAN_ABOUT_TEST);
            link.OnPointerClick(new PointerEventData());
            Assert.Equal("Gauge", NavigationManager.GetCurrentPage().name);

            MessageKit.post(Events.JALVEVAN_ABOUT_TEST_COMPLETE);
            link.OnPointerClick(new PointerEventData());
            Assert.Equal("ServerSelection", NavigationManager.GetCurrentPage().name);
        }

        [Fact]
        public void ButtonBaseEnablesItsColliderOnlyWhenTheFadeInEnds()
        {
            MainCamera();
            Page("Gauge", true);
            Page("Results");
            var button = new GameObject("back");
            BoxCollider collider = button.AddComponent<BoxCollider>();
            button.AddComponent<SpriteRenderer>();
            button.AddComponent<BackButton>();
            Frames(2, 1f / 60f);
            // The collider stays off after startup, before any fade-in has run.
            Assert.False(collider.enabled);
            WaitOutClickDebounce();

            NavigationManager.TransitionTo("Results");
            // At 0.1 s into the transition the collider is still off; at 0.25 s it is on, so the
            // fade-in ends somewhere between the two.
            Engine.Step(0.1f);
            Assert.False(collider.enabled);
            Engine.Step(0.15f);
            Assert.True(collider.enabled);
        }
    }
}
