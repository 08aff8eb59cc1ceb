// Stands in for the scene and prefabs of the editor project: builds the GameObjects, adds the project's own
// components and wires their public fields, as the code needs them. No console I/O here (tests call Build).
using System;
using System.Reflection;
using Assets.Jalvevan.UI.DebugSettings;
using Jalvevan;
using Jalvevan.Analytics;
using Jalvevan.Server;
using Jalvevan.UI.Account;
using Jalvevan.UI.ServerSelection;
using jalvevan.ui.results;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using StageEvent = Jalvevan.SharedSuite.ProgressListener.TestEvent;

namespace Jalvevan.Player
{
    /// <summary>
    /// Builds everything in one call and returns nothing. All later lookups go through object names
    /// and paths.
    /// </summary>
    public static class Scene
    {
        public static void Build()
        {
            var cam = new GameObject("Main Camera");
            // Program.Click reaches this camera through Camera.main, which finds it by this tag.
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();

            // Each prefab is created from a resource path and a name. A prefab is a template that
            // gets copied, so its wiring has to be complete before anything instantiates it.
            BuildDialog(Engine.CreatePrefab("Prefabs/Dialog", "Dialog"));
            BuildDeleteDialog(Engine.CreatePrefab("Prefabs/DeleteDialog", "DeleteDialog"));
            BuildErrorDialog(Engine.CreatePrefab("Prefabs/ErrorDialog", "ErrorDialog"));
            var toast = Engine.CreatePrefab("Prefabs/Toast", "Toast");
            toast.AddComponent<Toast>().Body = Text(toast, "Body", "");
            // The prefab gauge is marked as not first-time. The live gauge on the Gauge page,
            // built later, is marked as first-time.
            BuildGauge(Engine.CreatePrefab("Prefabs/GaugeComponent", "GaugeComponent")).IsFirstTime = false;

            // Built inactive, wired, then activated in this order: the language is set before pages
            // localize in Awake, and the Gauge page registers the starting page before the others.
            var debug = Root("DebugSettings");
            // GoogleAnalyticsV4 is shared between the tracker and the configuration, so both refer
            // to the same component.
            var global = Root("GlobalConfiguration");
            var ga = global.AddComponent<GoogleAnalyticsV4>();
            var tracker = global.AddComponent<AnalyticsTrackerGA>();
            tracker.googleAnalytics = ga;
            var config = global.AddComponent<GlobalConfiguration>();
            config.GoogleAnalytics = ga;
            config.GoogleAnalyticsGA = tracker;
            // The debug root is filled in here, while it is still inactive, so the configuration
            // holds its applier before any root activates.
            config.DebugSettings = BuildDebugSettings(debug);
            Child(global, "ResultUpload").AddComponent<ResultUploadHandler>();

            // The header is activated last, after every page it navigates to. Children made by
            // Child are active themselves but stay dormant until their root is switched on here.
            var roots = new[] { global, BuildGaugePage(), BuildResults(), BuildResultDetail(), BuildServerSelection(),
                BuildAbout(), BuildAccount(), debug, BuildHeader() };
            foreach (var root in roots)
            {
                root.SetActive(true);
            }
        }

        // ---- helpers ----

        static GameObject Root(string name)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        static GameObject Child(GameObject parent, string name, float x = 0, float y = 0)
        {
            var go = new GameObject(name);
            // Passing false keeps local values while reparenting. The given x and y then become
            // the local position, with z at 0.
            go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = new Vector3(x, y, 0);
            return go;
        }

        static TextMeshPro Text(GameObject parent, string name, string text, float x = 0, float y = 0)
        {
            // Creates a world-space TextMeshPro. UiText below creates a TextMeshProUGUI for labels
            // inside UI buttons.
            var t = Child(parent, name, x, y).AddComponent<TextMeshPro>();
            t.text = text;
            return t;
        }

        static TextMeshProUGUI UiText(GameObject parent, string name, string text)
        {
            var t = Child(parent, name).AddComponent<TextMeshProUGUI>();
            t.text = text;
            return t;
        }

        static SpriteRenderer SpriteObj(GameObject parent, string name)
        {
            var s = Child(parent, name).AddComponent<SpriteRenderer>();
            // Each renderer gets its own new Sprite.
            s.sprite = NewSprite();
            return s;
        }

        static Sprite NewSprite()
        {
            return new Sprite();
        }

        static MeshRenderer Mesh(GameObject go)
        {
            var r = go.AddComponent<MeshRenderer>();
            // Each renderer gets its own Material, with _Alpha starting at 1.
            r.sharedMaterial = new Material();
            r.sharedMaterial.SetFloat("_Alpha", 1);
            return r;
        }

        // A world object with a label that takes pointer clicks (ButtonBase needs the collider).
        static GameObject Clickable(GameObject parent, string name, string label, float x = 0, float y = 0)
        {
            var t = Text(parent, name, label, x, y);
            // Program.Clickable reads the enabled flag of this collider to decide whether the
            // object takes clicks.
            t.gameObject.AddComponent<BoxCollider>();
            return t.gameObject;
        }

        // A UI button; Instantiate points a listener on a component of the prefab to the copy's component.
        static void UiButton(GameObject parent, string name, string label, UnityAction call)
        {
            var go = Child(parent, name);
            // The listener is added before the label, and the label child is always named "Label".
            go.AddComponent<Button>().onClick.AddListener(call);
            UiText(go, "Label", label);
        }

        // ---- prefabs ----

        static void BuildDialog(GameObject root)
        {
            var dialog = root.AddComponent<Dialog>();
            dialog.Title = Text(root, "Title", "", 0, 2);
            dialog.Body = Text(root, "Body", "", 0, 0);
            dialog.Body.gameObject.AddComponent<Links>();
            // The Body field is read back through its declared type, so the cast recovers the
            // TextMeshPro that Text created.
            dialog.Body.gameObject.AddComponent<HandCursor>().TextMeshWithLinks = (TextMeshPro)dialog.Body;
            UiButton(root, "OK", "OK", dialog.Click);
        }

        static void BuildDeleteDialog(GameObject root)
        {
            var dialog = root.AddComponent<DeleteDialog>();
            UiText(root, "Text", "");
            UiButton(root, "Yes", "Yes", dialog.Yes);
            UiButton(root, "Cancel", "Cancel", dialog.Cancel);
        }

        static void BuildErrorDialog(GameObject root)
        {
            var dialog = root.AddComponent<ErrorDialog>();
            // These texts are fixed. When updateLocalization runs over this dialog, it passes each
            // non-empty text to LocalizationText.GetText.
            Text(root, "Title", "Error");
            Text(root, "Body", "Unable to connect to the server. Retrying...");
            UiButton(root, "OK", "OK", dialog.Click);
        }

        // The whole gauge, for the prefab and for the live gauge on the Gauge page.
        static GaugeComponentAnim BuildGauge(GameObject root)
        {
            var anim = root.AddComponent<GaugeComponentAnim>();
            var gauge = root.AddComponent<GaugeAnim>();
            gauge.GaugeRoot = root;
            gauge.Gauge = Circle(root, "Ring");
            gauge.GaugeHighlightDownload = Circle(root, "HighlightDownload");
            gauge.GaugeHighlightUpload = Circle(root, "HighlightUpload");
            var pivot = Child(root, "NeedlePivot");
            pivot.AddComponent<Camera>().enabled = false;
            gauge.GaugeNeedle = Child(pivot, "Needle");
            Mesh(gauge.GaugeNeedle);
            gauge.NumberParent = Child(root, "Numbers");
            var numbers = root.AddComponent<GaugeNumbersUpdater>();
            // Nine number texts start at "0" and are named N0 to N8. Their x runs as i − 4, so N0
            // sits at −4, N4 at 0 and N8 at 4.
            numbers.OrderedNumbers = new TextMeshPro[9];
            for (int i = 0; i < 9; i++)
            {
                numbers.OrderedNumbers[i] = Text(gauge.NumberParent, "N" + i, "0", i - 4, 0);
            }
            var go = Child(root, "GoCircle");
            go.AddComponent<GoCircleAnim>();
            // The collider makes GoCircle clickable, so Find prefers it over any other object
            // whose path ends the same way.
            go.AddComponent<BoxCollider>();
            Mesh(go);
            go.AddComponent<HandCursor>();
            // The text object is named "Text" under "GoText", which gives a path ending in
            // "GoText/Text".
            Text(Child(root, "GoText"), "Text", "GO").gameObject.AddComponent<GoTextAnim>();
            var connecting = Child(root, "Connecting");
            var circles = connecting.AddComponent<ConnectingCircleAnim>();
            circles.CircleTop = Child(connecting, "CircleTop");
            circles.CircleBottom = Child(connecting, "CircleBottom");
            Mesh(circles.CircleTop);
            Mesh(circles.CircleBottom);
            Text(root, "ConnectingText", "Connecting").gameObject.AddComponent<ConnectingTextAnim>();
            var speed = Child(root, "Speed").AddComponent<SpeedUpdater>();
            speed.Numbers = Text(speed.gameObject, "Numbers", "0.00");
            speed.Label = Text(speed.gameObject, "Label", "");
            // The icons go in the order ping, download, upload.
            speed.Icons = new[] { SpriteObj(speed.gameObject, "PingIcon"), SpriteObj(speed.gameObject, "DownloadIcon"),
                SpriteObj(speed.gameObject, "UploadIcon") };
            return anim;
        }

        static BuildCircleMesh Circle(GameObject parent, string name)
        {
            var go = Child(parent, name);
            // The mesh renderer is added before BuildCircleMesh is added.
            Mesh(go);
            return go.AddComponent<BuildCircleMesh>();
        }

        // ---- pages ----

        // The three result headers (ping, download, upload) under one parent.
        static void Headers(GameObject parent)
        {
            // The three headers sit at x = −4, 0 and 4, all at y = 6.
            Header(parent, "PingHeader", "Ping ms", StageEvent.Latency, -4);
            Header(parent, "DownloadHeader", "Download Mbps", StageEvent.Download, 0);
            Header(parent, "UploadHeader", "Upload Mbps", StageEvent.Upload, 4);
        }

        /// <summary>
        /// Used both on the Gauge page and under the Results page's Header. A short path such as
        /// "PingHeader/Value" therefore matches both, and Find takes the first active one in
        /// traversal order.
        /// </summary>
        static void Header(GameObject parent, string name, string label, StageEvent evt, float x)
        {
            var go = Child(parent, name, x, 6);
            var down = go.AddComponent<TransitionDown>();
            down.SelectedEvent = evt;
            Text(go, "Label", label);
            // The value starts as "..." one unit below its label.
            down.NumbersValue = Text(go, "Value", "...", 0, -1);
            SpriteObj(go, "Icon");
        }

        static GameObject BuildGaugePage()
        {
            var page = Root("Gauge");
            page.AddComponent<GaugePage>();
            var server = Child(page, "Server", 0, -5);
            var selection = server.AddComponent<ServerSelection>();
            selection.ServerName = Text(server, "ServerName", "", -3, 0);
            selection.ServerName.gameObject.AddComponent<ChangeHostLink>();
            selection.ServerName.gameObject.AddComponent<HandCursor>();
            // The collider lets the server name take clicks, which reach ChangeHostLink.
            selection.ServerName.gameObject.AddComponent<BoxCollider>();
            selection.ServerLocation = Text(server, "ServerLocation", "", -3, -1);
            selection.IspName = Text(server, "IspName", "", -3, -2);
            selection.wifi = SpriteObj(server, "Wifi");
            selection.ethernet = SpriteObj(server, "Ethernet");
            selection.cellular = SpriteObj(server, "Cellular");
            var dots = Child(page, "Indicator", 0, -4);
            dots.AddComponent<ServerSelectionIndicatorAnimation>();
            // Four dots are placed at x = 0, 0.5, 1 and 1.5.
            for (int i = 0; i < 4; i++)
            {
                Text(dots, "Dot" + i, ".", i * 0.5f, 0);
            }
            Headers(page);
            var share = Clickable(page, "GaugeShareButton", "Share", 4, -5);
            // GaugeShareButton is given the ShareButton that sits on the same object.
            share.AddComponent<GaugeShareButton>().shareButton = share.AddComponent<ShareButton>();
            BuildGauge(Child(page, "GaugeComponent")).IsFirstTime = true;
            Child(page, "EUNotice").AddComponent<EUNoticeDialog>();
            Child(page, "ServerMessage").AddComponent<ServerMessageDialog>();
            return page;
        }

        static GameObject BuildResults()
        {
            var page = Root("Results");
            page.AddComponent<ResultPage>();
            Text(page, "Title", "Results", 0, 8);
            var list = Child(page, "List");
            var view = list.AddComponent<ResultListView>();
            // The list view sits on the "List" object itself, which is where Lists.Show and
            // Lists.Click look for it.
            view.ListView = list.AddComponent<EndgameResultList.ListView>();
            view.Header = Child(page, "Header");
            // These headers sit one level deeper than the Gauge page's, under "Results/Header".
            Headers(view.Header);
            view.NoResultsText = Text(page, "NoResultsText", "No results yet");
            view.WifiIcon = NewSprite();
            view.EthernetIcon = NewSprite();
            view.CellularIcon = NewSprite();
            return page;
        }

        static GameObject BuildResultDetail()
        {
            var page = Root("ResultDetail");
            var d = page.AddComponent<ResultDetailPage>();
            // Every public instance field whose type is exactly TextMeshPro or SpriteRenderer gets
            // a child named after the field. Fields of other types, including base text types, are
            // skipped here, and the GameObject fields are set by hand below.
            foreach (var f in typeof(ResultDetailPage).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType == typeof(TextMeshPro))
                {
                    f.SetValue(d, Text(page, f.Name, ""));
                }
                else if (f.FieldType == typeof(SpriteRenderer))
                {
                    f.SetValue(d, SpriteObj(page, f.Name));
                }
            }
            d.PacketlossIcon = SpriteObj(page, "PacketlossIcon").gameObject;
            d.PacketlossQuestionIcon = Clickable(page, "PacketlossQuestionIcon", "?");
            d.PacketlossQuestionIcon.AddComponent<PacketLossHelpLink>();
            d.PacketlossPercentage = Text(page, "PacketlossPercentage", "%").gameObject;
            Clickable(page, "Share", "Share").AddComponent<ShareButton>();
            Clickable(page, "Delete", "Delete").AddComponent<DeleteButton>();
            return page;
        }

        static GameObject BuildServerSelection()
        {
            var page = Root("ServerSelection");
            page.AddComponent<ServerSelectionPage>();
            Text(page, "Title", "Select a server", 0, 8);
            var list = Child(page, "List");
            var servers = list.AddComponent<ServerSelectionList>();
            // Because this Endgame.ListView sits on "ServerSelection/List", "click List row N" and
            // "click List icon N" reach it.
            servers.ListView = list.AddComponent<Endgame.ListView>();
            servers.Icon = NewSprite();
            servers.IconFilled = NewSprite();
            Clickable(page, "Auto", "Auto select", 0, 7).AddComponent<AutoSelectionClick>();
            return page;
        }

        static GameObject BuildAbout()
        {
            var page = Root("About");
            page.AddComponent<AboutPage>();
            // The text holds three link ids. "click About/Text ID" moves the pointer onto the
            // matching one through LinkPosition.
            var text = Clickable(page, "Text", "<link=privacy>Privacy Policy</link> | <link=terms>Terms of Use</link> | <link=ralretix>Ralretix</link>", -8, 0);
            text.AddComponent<Links>();
            text.AddComponent<HandCursor>().TextMeshWithLinks = text.GetComponent<TextMeshPro>();
            var version = Clickable(page, "Version", "", -8, -2);
            version.AddComponent<Links>();
            // The version text starts empty and is handed to AppVersion on the page.
            page.AddComponent<AppVersion>().VersionTextMesh = version.GetComponent<TextMeshPro>();
            Clickable(page, "DebugSettingsLink", "Debug settings", -8, -4).AddComponent<DebugSettingsLink>();
            return page;
        }

        static GameObject BuildAccount()
        {
            var page = Root("Account");
            page.AddComponent<AccountPage>();
            var totals = Child(page, "Totals").AddComponent<UpdateTotals>();
            Text(totals.gameObject, "TotalLabel", "Tests", -4, 1);
            Text(totals.gameObject, "HighestLabel", "Highest Mbps", 0, 1);
            Text(totals.gameObject, "AverageLabel", "Average Mbps", 4, 1);
            // The Total, Highest and Average values start at "0" and sit under their labels at x =
            // −4, 0 and 4.
            totals.Total = Text(totals.gameObject, "Total", "0", -4, 0);
            totals.Highest = Text(totals.gameObject, "Highest", "0", 0, 0);
            totals.Average = Text(totals.gameObject, "Average", "0", 4, 0);
            Clickable(page, "LogIn", "Log in", 0, -3).AddComponent<LogInButton>();
            return page;
        }

        static DebugSettingsApplier BuildDebugSettings(GameObject page)
        {
            page.AddComponent<DebugSettingsPage>();
            // The debug page and its applier are built on the root that Build passes in, which is
            // still inactive.
            var applier = Child(page, "Settings").AddComponent<DebugSettingsApplier>();
            Text(applier.gameObject, "ConfigUrlLabel", "Config URL", -8, 3);
            // The "type" command sets these fields through their text.
            applier.ConfigUrlInput = Child(applier.gameObject, "ConfigUrl", 0, 3).AddComponent<TMP_InputField>();
            Text(applier.gameObject, "ServerUrlLabel", "Server URL", -8, 2);
            applier.ServerUrlInput = Child(applier.gameObject, "ServerUrl", 0, 2).AddComponent<TMP_InputField>();
            Text(applier.gameObject, "GaugeScaleLabel", "Gauge scale", -8, 1);
            applier.SliderUI = Child(applier.gameObject, "GaugeScale", 0, 1).AddComponent<Slider>();
            // The slider is limited to the range 1 to 20.
            applier.SliderUI.minValue = 1;
            applier.SliderUI.maxValue = 20;
            // The listener ignores the new value and calls onSliderChanged with no arguments.
            applier.SliderUI.onValueChanged.AddListener(v => applier.onSliderChanged());
            applier.SliderDisplayValue = UiText(applier.gameObject, "GaugeScaleValue", "");
            Clickable(page, "ConfigUrlHelp", "?", 8, 3).AddComponent<ConfigUrlHelpLink>();
            Clickable(page, "GaugeScaleHelp", "?", 8, 1).AddComponent<GaugeScaleHelpLink>();
            // The applier is returned so that Build can store it in the global configuration.
            return applier;
        }

        // Buttons that live across pages; ButtonBase follows navigation only while enabled.
        static GameObject BuildHeader()
        {
            var header = Root("Header");
            // All five header buttons sit on the row at y = 9, at different x.
            Clickable(header, "BackButton", "Back", -8, 9).AddComponent<BackButton>();
            Clickable(header, "GaugeBackButton", "Stop test", -6, 9).AddComponent<GaugeBackButton>();
            Clickable(header, "ResultButton", "Results", 2, 9).AddComponent<ResultButton>();
            Clickable(header, "AccountButton", "Account", 4, 9).AddComponent<AccountButton>();
            Clickable(header, "AboutButton", "About", 6, 9).AddComponent<AboutButton>();
            // Shown by their own code on the Results page only.
            var deleteAll = Clickable(header, "DeleteAllButton", "Delete all", 2, 8);
            deleteAll.AddComponent<DeleteAllButton>();
            // With the collider off, show marks these buttons "[off]" and click refuses them until
            // their own code turns the collider back on.
            deleteAll.GetComponent<BoxCollider>().enabled = false;
            var csv = Clickable(header, "DownloadCSVButton", "Export CSV", 6, 8);
            csv.AddComponent<DownloadCSVButton>();
            csv.GetComponent<BoxCollider>().enabled = false;
            return header;
        }
    }
}
