// Stands in for TextMesh Pro: texts that hold text, colour and alpha, find their <link=id> tags and hit-test them on one line.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : UnityEngine.Object { }

    public struct TMP_LinkInfo
    {
        public string linkId;
        public int linkTextfirstCharacterIndex;
        public int linkTextLength;

        public string GetLinkID() { return linkId; }
    }

    public class TMP_TextInfo
    {
        public TMP_LinkInfo[] linkInfo;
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

        // Parsed on each read, from the current text: the <link=id> tags, at their place in the visible text (the text without its tags).
        public TMP_TextInfo textInfo
        {
            get
            {
                List<TMP_LinkInfo> links = new List<TMP_LinkInfo>();
                int shown = 0, open = -1;
                for (int i = 0; i < content.Length; i++)
                {
                    int end = content[i] == '<' ? content.IndexOf('>', i) : -1;
                    if (end < 0)
                    {
                        shown++;
                        continue;
                    }
                    string tag = content.Substring(i + 1, end - i - 1);
                    if (tag.StartsWith("link="))
                    {
                        links.Add(new TMP_LinkInfo { linkId = tag.Substring(5), linkTextfirstCharacterIndex = shown });
                        open = links.Count - 1;
                    }
                    else if (tag == "/link" && open >= 0)
                    {
                        TMP_LinkInfo l = links[open];
                        l.linkTextLength = shown - l.linkTextfirstCharacterIndex;
                        links[open] = l;
                        open = -1;
                    }
                    i = end;
                }
                return new TMP_TextInfo { linkInfo = links.ToArray() };
            }
        }
    }

    public class TextMeshPro : TMP_Text { }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : MonoBehaviour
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
