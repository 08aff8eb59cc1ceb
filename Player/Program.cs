// Stands in for the engine's player, display and event system: builds the scene, runs the frame loop in real
// time and takes typed commands on standard input (show, click, type, slide, wait, quit).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Assets.Jalvevan.UI.Animation;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Jalvevan.Player
{
    /// <summary>
    /// Lines read on a background thread are queued here and run on the main thread between engine
    /// steps, so only the thread that runs the loop touches scene objects.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The queue is shared by the reader thread, which adds lines, and Main, which takes them.
        /// BlockingCollection makes this safe across the two threads without a lock.
        /// </summary>
        static readonly BlockingCollection<string> commands = new BlockingCollection<string>();

        /// <summary>
        /// Returns 0 once a quit command is taken. The scene is built before the reader starts, so
        /// no command can arrive before the objects exist.
        /// </summary>
        public static int Main(string[] args)
        {
            Scene.Build();
            // When standard input ends, ReadLine returns null and a quit is queued, so a piped
            // script ends the program even without its own quit line.
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    commands.Add(line);
                }
                commands.Add("quit");
            });
            // A background thread does not keep the process alive, so returning from Main is not
            // held up by a ReadLine that is still blocked.
            reader.IsBackground = true;
            reader.Start();

            while (true)
            {
                string line;
                // Every queued line is run before time moves on, so a batch of lines typed or
                // piped together takes effect in the same frame.
                while (commands.TryTake(out line))
                {
                    if (!Run(line.Trim()))
                    {
                        Engine.Reset();
                        return 0;
                    }
                }
                // After each drain the engine advances 0.05 seconds, also when no command came in,
                // so animations keep moving while input is awaited.
                Engine.Run(0.05f);
            }
        }

        // One command; false on quit. The tests drive the program through this too.
        public static bool Run(string line)
        {
            // Blank lines and lines starting with '#' count as script comments. They return true
            // like any other command that is not quit.
            if (line.Length == 0 || line.StartsWith("#"))
            {
                return true;
            }
            // A null separator array splits on any whitespace, and RemoveEmptyEntries drops the
            // empty pieces from runs of spaces, so "click   A" gives ["click", "A"].
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            // Any failure is printed as "! line: message" and the program carries on. This covers
            // a missing word (index out of range), a bad number or an object that is not found.
            try
            {
                switch (w[0])
                {
                    case "quit":
                        return false;
                    case "wait":
                        // Parsing with the invariant culture reads "0.5" the same under every
                        // locale. The whole span is handed to the engine in one call.
                        Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                        break;
                    case "show":
                        Show();
                        break;
                    case "click":
                        Click(w);
                        break;
                    case "type":
                        // Rest keeps the spaces inside the text. "type ConfigUrl a b" sets the
                        // field to "a b" rather than just "a".
                        Find(w[1]).GetComponent<TMP_InputField>().text = Rest(line, 2);
                        break;
                    case "slide":
                        Find(w[1]).GetComponent<Slider>().value = float.Parse(w[2], CultureInfo.InvariantCulture);
                        break;
                    default:
                        Console.WriteLine("? commands: show | click PATH [LINK] | click PATH row|icon|column N | type PATH TEXT | slide PATH VALUE | wait SECONDS | quit");
                        break;
                }
            }
            catch (Exception e)
            {
                // When an exception wraps another one, the inner message is printed, because it
                // names the actual cause.
                Console.WriteLine("! " + line + ": " + (e.InnerException ?? e).Message);
            }
            return true;
        }

        // The text after the first n words of the line.
        static string Rest(string line, int n)
        {
            // A loop step trims the leading whitespace and then drops everything up to and
            // including the next space or tab. For "type X hello world" with n = 2, the result is
            // "hello world". With fewer than n words, the result is "".
            string s = line;
            for (int i = 0; i < n; i++)
            {
                s = s.TrimStart();
                int sp = s.IndexOfAny(new[] { ' ', '\t' });
                s = sp < 0 ? "" : s.Substring(sp + 1);
            }
            return s;
        }

        /// <summary>
        /// The walk is depth-first and pre-order, in hierarchy order. An inactive object is skipped
        /// together with its whole subtree, because its children are never pushed.
        /// </summary>
        static IEnumerable<Transform> All()
        {
            // The roots are reversed onto the stack so that the first root is popped first.
            var stack = new Stack<Transform>(Engine.Roots.Select(r => r.transform).Reverse());
            while (stack.Count > 0)
            {
                var t = stack.Pop();
                if (!t.gameObject.activeInHierarchy)
                {
                    continue;
                }
                yield return t;
                // Children are pushed from last to first so that they pop in their sibling order.
                for (int i = t.childCount - 1; i >= 0; i--)
                {
                    stack.Push(t.GetChild(i));
                }
            }
        }

        /// <summary>
        /// Joins the names from the root down with "/", for example "Gauge/Server/ServerName". Each
        /// step of recursion handles one level of the hierarchy.
        /// </summary>
        internal static string PathOf(Transform t)
        {
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        }

        /// <summary>
        /// An object without a Collider, such as a UI button, counts as clickable. Only a disabled
        /// collider makes it refuse clicks.
        /// </summary>
        static bool Clickable(GameObject go)
        {
            var c = go.GetComponent<Collider>();
            return c == null || c.enabled;
        }

        // The active object whose path ends with the given names; clickable ones first.
        static GameObject Find(string path)
        {
            // A "/" is put in front of both strings so that only whole names match. "ServerName"
            // matches "Gauge/Server/ServerName", but "Name" does not.
            string suffix = "/" + path;
            var hits = All().Where(t => ("/" + PathOf(t)).EndsWith(suffix)).Select(t => t.gameObject).ToList();
            if (hits.Count == 0)
            {
                throw new Exception("no active object " + path);
            }
            // When several objects match, the first clickable one in traversal order wins. If none
            // of them is clickable, the first match is taken.
            return hits.FirstOrDefault(Clickable) ?? hits[0];
        }

        static void Show()
        {
            var page = NavigationManager.GetCurrentPage();
            var sb = new StringBuilder();
            sb.AppendLine("page: " + page.name + " (window " + Screen.width + "x" + Screen.height + ")");
            foreach (var t in All())
            {
                var go = t.gameObject;
                string item = null;
                var text = go.GetComponent<TMP_Text>();
                var input = go.GetComponent<TMP_InputField>();
                var slider = go.GetComponent<Slider>();
                // A text is listed only when it is enabled, has alpha of at least 0.05 and is not
                // empty. Newlines are escaped so that each item stays on one line. An alpha below
                // 0.99 is added with one decimal, for example "(alpha 0.5)".
                if (text != null && text.enabled && text.alpha >= 0.05f && !string.IsNullOrEmpty(text.text))
                {
                    item = "\"" + text.text.Replace("\n", "\\n") + "\"" + (text.alpha < 0.99f ? " (alpha " + text.alpha.ToString("0.0", CultureInfo.InvariantCulture) + ")" : "");
                }
                else if (input != null)
                {
                    // An input field or slider is described only when no visible text on the same
                    // object was listed first.
                    item = "input \"" + input.text + "\"";
                }
                else if (slider != null)
                {
                    item = "slider " + slider.value.ToString(CultureInfo.InvariantCulture);
                }
                // An object counts as clickable for display when it has a pointer click handler or
                // a Button.
                bool click = go.GetComponent<IPointerClickHandler>() != null || go.GetComponent<Button>() != null;
                // A clickable object with no text component still gets a line with an empty item,
                // so a bare target such as GoCircle appears. An object with a hidden or empty text
                // does not.
                if (click && text == null && item == null)
                {
                    item = "";
                }
                if (item != null)
                {
                    // "[off]" marks an object that has a click handler but whose collider is
                    // disabled. Click rejects such objects.
                    sb.AppendLine("  " + PathOf(t) + ": " + item + (click ? (Clickable(go) ? " [click]" : " [off]") : ""));
                }
                // List rows are added for every active object, whether or not the object itself
                // printed a line.
                Lists.Show(go, sb);
            }
            Console.Write(sb.ToString());
        }

        static void Click(string[] w)
        {
            // The object is checked for clicks before any list or link handling.
            var go = Find(w[1]);
            if (!Clickable(go))
            {
                throw new Exception(w[1] + " takes no clicks now");
            }
            // int.Parse runs before the list check, so a fourth word that is not a number fails
            // the command even on an object without a list. When the object holds no list view,
            // Lists.Click returns false and the click falls through to the plain pointer click
            // below.
            if (w.Length >= 4 && Lists.Click(go, w[2], int.Parse(w[3])))
            {
                return;
            }
            var data = new PointerEventData();
            // Camera.main finds the camera that Scene.Build tags "MainCamera".
            data.pressEventCamera = Camera.main;
            // With no link word, the pointer sits at (-10000, -10000), far from any text. With a
            // link word, it is moved onto that link.
            data.position = new Vector2(-10000, -10000);
            if (w.Length >= 3)
            {
                data.position = LinkPosition(go.GetComponent<TMP_Text>(), w[2]);
            }
            // A Button's onClick runs first. Then every pointer click handler on the object runs,
            // in component order, so an object that has both receives both.
            var button = go.GetComponent<Button>();
            if (button != null)
            {
                button.onClick.Invoke();
            }
            foreach (var h in go.GetComponents<IPointerClickHandler>())
            {
                h.OnPointerClick(data);
            }
        }

        // The middle of the link's characters: one line from the text's position, CharWidth per character.
        static Vector2 LinkPosition(TMP_Text text, string id)
        {
            // Example: a link starting at character 4 with length 6 puts the pointer at x + (4 +
            // 3) × CharWidth, and y stays the same. An unknown id throws, and Run reports the
            // error.
            foreach (var link in text.textInfo.linkInfo)
            {
                if (link.GetLinkID() == id)
                {
                    var p = text.transform.position;
                    return new Vector2(p.x + (link.linkTextfirstCharacterIndex + link.linkTextLength / 2f) * TMP_Text.CharWidth, p.y);
                }
            }
            throw new Exception("no link " + id);
        }
    }
}

namespace Jalvevan.Player
{
    // The two list views as the screen shows them and as the pointer clicks them.
    static class Lists
    {
        /// <summary>
        /// Both list view types are checked on their own, so an object could print rows from each.
        /// </summary>
        public static void Show(GameObject go, System.Text.StringBuilder sb)
        {
            var servers = go.GetComponent<Endgame.ListView>();
            if (servers != null)
            {
                for (int i = 0; i < servers.Items.Count; i++)
                {
                    Row(sb, go, i, servers.Items[i].ImageKey, servers.Items[i].SubItems.Select(s => s.Text));
                }
            }
            var results = go.GetComponent<EndgameResultList.ListView>();
            if (results != null)
            {
                // The result list prints its column titles before its rows. Those column indexes
                // are the N that "click PATH column N" takes.
                sb.AppendLine("  " + Program.PathOf(go.transform) + " columns: " + string.Join(" | ", results.Columns.Select(c => c.Text)));
                for (int i = 0; i < results.Items.Count; i++)
                {
                    Row(sb, go, i, results.Items[i].ImageKey, results.Items[i].SubItems.Select(s => s.Text));
                }
            }
        }

        static void Row(System.Text.StringBuilder sb, GameObject go, int i, string icon, IEnumerable<string> cells)
        {
            // The row index i is the N used by "click PATH row N". Null cells print as empty, and
            // newlines become spaces so a row stays on one line.
            sb.AppendLine("  " + Program.PathOf(go.transform) + " row " + i + ": [" + icon + "] " + string.Join(" | ", cells.Select(c => (c ?? "").Replace("\n", " "))));
        }

        // "row N", "icon N" (the row's icon) or "column N"; false if go holds no list view.
        public static bool Click(GameObject go, string what, int n)
        {
            var servers = go.GetComponent<Endgame.ListView>();
            var results = go.GetComponent<EndgameResultList.ListView>();
            // Returning false tells Program.Click to treat the words as a plain click instead.
            if (servers == null && results == null)
            {
                return false;
            }
            switch (what)
            {
                case "row":
                    // When both view types are present, the server list takes the click.
                    if (servers != null) servers.ClickRow(n); else results.ClickRow(n);
                    break;
                case "icon":
                    // "icon" passes true to the server list's ClickRow. Only the server list is
                    // addressed here.
                    servers.ClickRow(n, true);
                    break;
                case "column":
                    if (servers != null) servers.ClickColumn(n); else results.ClickColumn(n);
                    break;
                default:
                    // Run catches this and prints it as the error message.
                    throw new Exception("row, icon or column");
            }
            return true;
        }
    }
}
