// Stand-in for the ArabicSupport plug-in: shapes Arabic letters into their joined presentation forms.
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        // Number of presentation forms of each letter U+0621..U+064A, in the order of the
        // Presentation Forms-B block starting at U+FE80 (isolated, final, initial, medial):
        // 1 = non-joining, 2 = right-joining, 4 = dual-joining, 0 = not in the block.
        private const string FormCounts =
            "1222242424444422224444444400000" + "0" + "4444444" + "224";
        private const char First = '\u0621', Last = '\u064A', Tatweel = '\u0640', Lam = '\u0644';
        private static readonly int[] FirstForm = new int[Last - First + 1];

        static ArabicFixer()
        {
            int form = 0xFE80;
            for (int i = 0; i < FirstForm.Length; i++)
            {
                FirstForm[i] = form;
                form += FormCounts[i] - '0';
            }
        }

        private static int Forms(char c)
        {
            if (c == Tatweel)
                return 4;
            return c >= First && c <= Last ? FormCounts[c - First] - '0' : 0;
        }

        // Combining marks sit on a letter without breaking its joins.
        private static bool IsMark(char c)
        {
            return (c >= '\u064B' && c <= '\u065F') || c == '\u0670';
        }

        private static char Neighbour(string text, int i, int step)
        {
            for (i += step; i >= 0 && i < text.Length; i += step)
                if (!IsMark(text[i]))
                    return text[i];
            return '\0';
        }

        // Lam-alef ligature base (isolated form) for the alef variant, or 0.
        private static int LamAlef(char c)
        {
            switch (c)
            {
                case '\u0622': return 0xFEF5;
                case '\u0623': return 0xFEF7;
                case '\u0625': return 0xFEF9;
                case '\u0627': return 0xFEFB;
                default: return 0;
            }
        }

        /// <summary>
        /// Replaces each Arabic letter by its isolated, final, initial or medial form, and lam
        /// followed by alef by their ligature; other text passes through unchanged. The two flags
        /// (false at the only call) change nothing.
        /// </summary>
        public static string Fix(string text, bool option1, bool option2)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                int forms = Forms(c);
                if (forms == 0 || c == Tatweel)
                {
                    sb.Append(c);
                    continue;
                }
                bool joinsPrevious = forms > 1 && Forms(Neighbour(text, i, -1)) == 4;
                if (c == Lam && i + 1 < text.Length && LamAlef(text[i + 1]) != 0)
                {
                    sb.Append((char)(LamAlef(text[i + 1]) + (joinsPrevious ? 1 : 0)));
                    i++;
                    continue;
                }
                bool joinsNext = forms == 4 && Forms(Neighbour(text, i, 1)) > 1;
                int form = joinsPrevious ? (joinsNext ? 3 : 1) : (joinsNext ? 2 : 0);
                sb.Append((char)(FirstForm[c - First] + (forms == 1 ? 0 : form)));
            }
            return sb.ToString();
        }
    }
}
