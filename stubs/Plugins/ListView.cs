// Stand-in for the Endgame ListView plug-in and its EndgameResultList fork: rows, columns, sorting and click events; draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Endgame
{
    /// <summary>
    /// Holds the rows of the server list. ClickRow and ClickColumn are the pointer: they raise
    /// SubItemClicked and ColumnClick as a click on a row, its icon, or a column header would.
    /// </summary>
    public class ListView : MonoBehaviour
    {
        public delegate void ColumnClickEventHandler(object sender, ColumnClickEventArgs e);

        public delegate void SubItemClickedEventHandler(PointerEventData pointerEventData, ListViewItem.ListViewSubItem subItem, bool isImageClicked);

        public class ColumnClickEventArgs : EventArgs
        {
            public ColumnClickEventArgs(int column)
            {
                Column = column;
            }

            public int Column { get; private set; }
        }

        private IComparer sorter;

        public event ColumnClickEventHandler ColumnClick;
        public event SubItemClickedEventHandler SubItemClicked;

        public List<ListViewItem> Items { get; } = new List<ListViewItem>();
        public List<ColumnHeader> Columns { get; } = new List<ColumnHeader>();
        public ImageList SmallImageList { get; set; }

        /// <summary>
        /// Setting a sorter sorts the rows with it (equal rows keep their order).
        /// </summary>
        public IComparer ListViewItemSorter
        {
            get { return sorter; }
            set
            {
                sorter = value;
                if (value == null)
                    return;
                List<ListViewItem> sorted = Items.OrderBy(i => i, Comparer<ListViewItem>.Create((a, b) => value.Compare(a, b))).ToList();
                Items.Clear();
                Items.AddRange(sorted);
            }
        }

        // Nothing is laid out, so there is nothing to hold back.
        public void SuspendLayout()
        {
        }

        public void ResumeLayout()
        {
        }

        /// <summary>
        /// A click on row index; with image, on the row's icon.
        /// </summary>
        public void ClickRow(int index, bool image = false)
        {
            if (SubItemClicked != null)
                SubItemClicked(new PointerEventData(), Items[index].SubItems[0], image);
        }

        public void ClickColumn(int index)
        {
            if (ColumnClick != null)
                ColumnClick(this, new ColumnClickEventArgs(index));
        }
    }

    /// <summary>
    /// One server row; its sub-items are Text, Location and Distance, in that order.
    /// </summary>
    public class ListViewItem
    {
        public class ListViewSubItem
        {
            public string Text { get; set; }
            public ListViewItem ListViewItem { get; internal set; }
        }

        public List<ListViewSubItem> SubItems { get; } = new List<ListViewSubItem>();
        public string Name { get; set; }
        public string ImageKey { get; set; }

        public ListViewItem()
        {
            for (int i = 0; i < 3; i++)
                SubItems.Add(new ListViewSubItem { ListViewItem = this });
        }

        public string Text
        {
            get { return SubItems[0].Text; }
            set { SubItems[0].Text = value; }
        }

        public string Location
        {
            get { return SubItems[1].Text; }
            set { SubItems[1].Text = value; }
        }

        public string Distance
        {
            get { return SubItems[2].Text; }
            set { SubItems[2].Text = value; }
        }
    }

    public class ColumnHeader
    {
    }

    public class ImageList
    {
        public Dictionary<string, Sprite> Images { get; } = new Dictionary<string, Sprite>();
    }
}

namespace EndgameResultList
{
    /// <summary>
    /// Holds the rows of the result list. ClickRow and ClickColumn are the pointer: they raise
    /// SubItemClicked and ColumnClick as a click on a row or a column header would.
    /// </summary>
    public class ListView : MonoBehaviour
    {
        public delegate void ColumnClickEventHandler(object sender, ColumnClickEventArgs e);

        public delegate void SubItemClickedEventHandler(PointerEventData pointerEventData, ListViewItem.ListViewSubItem subItem);

        public class ColumnClickEventArgs : EventArgs
        {
            public ColumnClickEventArgs(int column)
            {
                Column = column;
            }

            public int Column { get; private set; }
        }

        private IComparer<ListViewItem> sorter;

        public event ColumnClickEventHandler ColumnClick;
        public event SubItemClickedEventHandler SubItemClicked;

        public List<ListViewItem> Items { get; } = new List<ListViewItem>();
        public List<ColumnHeader> Columns { get; } = new List<ColumnHeader>();
        public ImageList SmallImageList { get; set; }

        /// <summary>
        /// The view's size in world units.
        /// </summary>
        public Vector2 Size { get; set; } = new Vector2(400f, 300f);

        /// <summary>
        /// Setting a sorter sorts the rows with it (equal rows keep their order).
        /// </summary>
        public IComparer<ListViewItem> ListViewItemSorter
        {
            get { return sorter; }
            set
            {
                sorter = value;
                if (value == null)
                    return;
                List<ListViewItem> sorted = Items.OrderBy(i => i, value).ToList();
                Items.Clear();
                Items.AddRange(sorted);
            }
        }

        // Nothing is laid out, so there is nothing to hold back.
        public void SuspendLayout()
        {
        }

        public void ResumeLayout()
        {
        }

        public void ClickRow(int index)
        {
            if (SubItemClicked != null)
                SubItemClicked(new PointerEventData(), Items[index].SubItems[0]);
        }

        public void ClickColumn(int index)
        {
            if (ColumnClick != null)
                ColumnClick(this, new ColumnClickEventArgs(index));
        }
    }

    public class ListViewItem
    {
        public class ListViewSubItem
        {
            public string Text { get; set; }
            public ListViewItem ListViewItem { get; internal set; }
        }

        public List<ListViewSubItem> SubItems { get; } = new List<ListViewSubItem>();
        public string Name { get; set; }
        public string ImageKey { get; set; }

        public ListViewItem(string[] subItems)
        {
            foreach (string text in subItems)
                SubItems.Add(new ListViewSubItem { Text = text, ListViewItem = this });
        }
    }

    public class ColumnHeader
    {
        public enum IconType
        {
            None,
            Ping,
            Download,
            Upload
        }

        public string Text { get; set; }
        public IconType Icon { get; set; }
        public int Width { get; set; }
    }

    public class ImageList
    {
        public Dictionary<string, Sprite> Images { get; } = new Dictionary<string, Sprite>();
    }
}
