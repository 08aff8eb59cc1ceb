// Stands in for TextMesh Pro: texts that hold text, colour and alpha, find their <link=id> tags and hit-test them on one line.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : UnityEngine.Object { }

    public struct TMP_LinkInfo
    {
        public TMP_Text textComponent;
        public string linkId;
        public int linkTextfirstCharacterIndex;
        public int linkTextLength;

        public string GetLinkID() { return linkId; }

        public string GetLinkText()
        {
            string shown = textComponent.GetParsedText();
            return shown.Substring(linkTextfirstCharacterIndex, linkTextLength);
        }
    }

    public class TMP_TextInfo
    {
        public TMP_Text textComponent;
        public int characterCount;
        public int linkCount;
        public TMP_LinkInfo[] linkInfo = new TMP_LinkInfo[0];
    }

    public abstract class TMP_Text : MonoBehaviour
    {
        // Layout of the stand-in: one line from transform.position (left edge, line centre), CharWidth per visible character, 1 unit high.
        public const float CharWidth = 0.5f;

        string content = "";
        Color textColor = Color.white;

        public string text { get { return content; } set { content = value ?? ""; } }
        public Color color { get { return textColor; } set { textColor = value; } }
        public float alpha { get { return textColor.a; } set { textColor.a = value; } }
        public Color32 faceColor { get; set; } = new Color32(255, 255, 255, 255);
        public TMP_FontAsset font { get; set; }
        public float fontSize { get; set; } = 36f;

        // Parsed on each read, from the current text.
        public TMP_TextInfo textInfo
        {
            get
            {
                TMP_TextInfo info = new TMP_TextInfo { textComponent = this };
                List<TMP_LinkInfo> links = new List<TMP_LinkInfo>();
                info.characterCount = Parse(content, links).Length;
                info.linkInfo = links.ToArray();
                for (int i = 0; i < info.linkInfo.Length; i++) info.linkInfo[i].textComponent = this;
                info.linkCount = links.Count;
                return info;
            }
        }

        // The visible text: the text without its rich-text tags.
        public string GetParsedText() { return Parse(content, null); }

        static string Parse(string source, List<TMP_LinkInfo> links)
        {
            StringBuilder shown = new StringBuilder();
            int open = -1;
            for (int i = 0; i < source.Length; i++)
            {
                int end = source[i] == '<' ? source.IndexOf('>', i) : -1;
                if (end < 0)
                {
                    shown.Append(source[i]);
                    continue;
                }
                string tag = source.Substring(i + 1, end - i - 1).Trim();
                if (tag.StartsWith("link=", StringComparison.OrdinalIgnoreCase) || tag.StartsWith("link =", StringComparison.OrdinalIgnoreCase))
                {
                    string id = tag.Substring(tag.IndexOf('=') + 1).Trim().Trim('"', '\'');
                    links?.Add(new TMP_LinkInfo { linkId = id, linkTextfirstCharacterIndex = shown.Length });
                    open = links == null ? -1 : links.Count - 1;
                }
                else if (tag.Equals("/link", StringComparison.OrdinalIgnoreCase) && open >= 0)
                {
                    TMP_LinkInfo l = links[open];
                    l.linkTextLength = shown.Length - l.linkTextfirstCharacterIndex;
                    links[open] = l;
                    open = -1;
                }
                i = end;
            }
            if (open >= 0)
            {
                TMP_LinkInfo l = links[open];
                l.linkTextLength = shown.Length - l.linkTextfirstCharacterIndex;
                links[open] = l;
            }
            return shown.ToString();
        }
    }

    public class TextMeshPro : TMP_Text { }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : UnityEngine.UI.Selectable
    {
        string content = "";

        public string text { get { return content; } set { content = value ?? ""; } }
    }

    public static class TMP_TextUtilities
    {
        // The index of the link under the position (world x, y as given; the camera is not needed on one flat line), or -1.
        public static int FindIntersectingLink(TMP_Text text, Vector3 position, Camera camera)
        {
            Vector3 origin = text.transform.position;
            if (Math.Abs(position.y - origin.y) > 0.5f || position.x < origin.x) return -1;
            int index = (int)Math.Floor((position.x - origin.x) / TMP_Text.CharWidth);
            TMP_LinkInfo[] links = text.textInfo.linkInfo;
            for (int i = 0; i < links.Length; i++)
                if (index >= links[i].linkTextfirstCharacterIndex && index < links[i].linkTextfirstCharacterIndex + links[i].linkTextLength) return i;
            return -1;
        }
    }
}
