/*
 * Fills a list view with the servers from GlobalTestConfiguration, each row showing sponsor,
 * server name and distance from the user's location. The favorite's row carries a filled icon.
 * Update waits until the server list exists, then the loadServers coroutine adds rows a few per
 * frame. Each row's Name holds its index into the servers array, which is how clicks find their
 * server again. Clicking a row's text selects that server and goes back. Clicking its icon toggles
 * the favorite. Layout is suspended when leaving the page and resumed on enable or after a change.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using Endgame;
using System.Collections.Generic;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using Assets.Jalvevan.UI;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Store.DataModel;
using Jalvevan.UI;
using System;
using System.Globalization;

namespace Jalvevan.UI.ServerSelection {
    public class ServerSelectionList : MonoBehaviour {

        public ListView ListView;
        public Sprite Icon;
        public Sprite IconFilled;
        public int MaxResults = int.MaxValue;
        private const string ICON = "icon";
        private const string ICON_FILLED = "icon_filled";
        private Endgame.ImageList imageList;
        /// <summary>
        /// Stays null until Update copies the configured list. Being non-null afterwards keeps the
        /// list from loading a second time.
        /// </summary>
        private settingsServersServer[] servers;
        private bool columnSortAscending = true;

        /// <summary>
        /// Used only when the client config location cannot be parsed.
        /// </summary>
        const double DEFAULT_LATITUDE = 51.0;
        const double DEFAULT_LONGITUDE = 0.0;

        private void Awake() {
            NavigationManager.AddTransitionCallback(onTransition);
        }

        /// <summary>
        /// Suspended here when leaving the page, and resumed by OnEnable when the page is shown
        /// again.
        /// </summary>
        private void onTransition(string previousPage, string nextPage, object obj) {
            if (previousPage == "ServerSelection") {
                ListView.SuspendLayout();
            }
        }

        /// <summary>
        /// The image keys registered here must match the ICON and ICON_FILLED keys that rows use as
        /// ImageKey.
        /// </summary>
        private void Start() {
            addColumns();
            ListView.ColumnClick += OnColumnClick;
            ListView.SubItemClicked += ListView_SubItemClicked;
            imageList = new ImageList();
            imageList.Images.Add(ICON, Icon);
            imageList.Images.Add(ICON_FILLED, IconFilled);
            ListView.SmallImageList = imageList;
        }


        /// <summary>
        /// isImageClicked tells an icon hit, which toggles the favorite, apart from a hit on the
        /// text, which selects the server.
        /// </summary>
        private void ListView_SubItemClicked(PointerEventData pointerEventData, ListViewItem.ListViewSubItem subItem, bool isImageClicked = false) {
            if (subItem == null || subItem.ListViewItem == null || subItem.ListViewItem.Name == null) {
                Debug.Log("subitem null clicked");
                return;
            }

            // The Name is the index string set in loadServers, e.g. "4" for servers[4]. The range
            // check below rejects indices outside the array.
            int serverIndex = int.Parse(subItem.ListViewItem.Name);

            if (serverIndex < 0 || serverIndex >= servers.Length) {
                Debug.Log("error. selected server out of index");
                return;
            }

            var selectedServer = servers[serverIndex];

            if (isImageClicked) {
                onImageClicked(subItem, selectedServer);
            } else {
                AnalyticsFactory.Tracker.addAttribute("serverSelectMethod", "Selected");
                AnalyticsFactory.addEvent("selectServer", new Dictionary<string, string>() { { "serverId", selectedServer.id } });

                // Selection is stored before navigating back, so the previous page reads the new
                // server.
                GlobalTestConfiguration.Instance.SetSelectedServer(selectedServer);
                NavigationManager.Back();
            }
        }

        /// <summary>
        /// First clears the filled icon from any row. If the clicked server is not the current
        /// favorite, it becomes the favorite: the old favorite's id (or an empty string when there
        /// is none) is logged as unset, and this row is filled. Otherwise the favorite is cleared
        /// and every row stays unfilled.
        /// </summary>
        private void onImageClicked(ListViewItem.ListViewSubItem subItem, settingsServersServer selected) {
            resetFavoriteInList();
            if (!selected.Equals(GlobalTestConfiguration.Instance.GetFavoriteServer())) {
                AnalyticsFactory.Tracker.addAttribute("serverSelectMethod", "Preferred");
                AnalyticsFactory.addEvent("unsetPreferredServer",
                    new Dictionary<string, string>() { { "serverId",
                        GlobalTestConfiguration.Instance.GetFavoriteServer() != null ?
                            GlobalTestConfiguration.Instance.GetFavoriteServer().id : string.Empty } });

                GlobalTestConfiguration.Instance.SetFavoriteServer(selected);
                AnalyticsFactory.addEvent("setPreferredServer", new Dictionary<string, string>() { { "serverId", selected.id } });

                subItem.ListViewItem.ImageKey = ICON_FILLED;
            } else {
                AnalyticsFactory.Tracker.addAttribute("serverSelectMethod", "Selected");
                AnalyticsFactory.addEvent("unsetPreferredServer", new Dictionary<string, string>() { { "serverId", selected.id } });

                GlobalTestConfiguration.Instance.SetFavoriteServer(null);
            }

            ListView.ResumeLayout();
        }

        /// <summary>
        /// Stops at the first filled row it finds.
        /// </summary>
        private void resetFavoriteInList() {
            foreach (ListViewItem item in ListView.Items) {
                if (item.ImageKey.Equals(ICON_FILLED)) {
                    item.ImageKey = ICON;
                    break;
                }
            }
        }

        /// <summary>
        /// Polled every frame; servers == null makes the load happen once.
        /// </summary>
        private void Update() {
            if (GlobalTestConfiguration.Instance.GetServers() != null && servers == null) {
                servers = GlobalTestConfiguration.Instance.GetServers().server;
                // StartCoroutine runs the coroutine up to its first yield right away, so only the
                // rows added before that yield fall inside this suspend/resume pair.
                ListView.SuspendLayout();
                StartCoroutine(loadServers(GlobalTestConfiguration.Instance.GetFavoriteServer(), servers));
                ListView.ResumeLayout();
            }
        }

        private IEnumerator loadServers(settingsServersServer favoriteServer, settingsServersServer[] servers) {
            // When the location is missing, it is rebuilt from the client config's lat and lon.
            // These are parsed with the invariant culture so "51.5" reads the same on any device
            // locale.
            var myLoc = GlobalTestConfiguration.Instance.Location;
            if (myLoc == null) {
                AnalyticsFactory.Tracker.logMessage("Location should not be null");
                myLoc = new GPSLocation();
                try {
                    double latitude = double.Parse(GlobalTestConfiguration.Instance.GetServerConfigClient().lat, CultureInfo.InvariantCulture);
                    myLoc.latitude = latitude;
                    double longitude = double.Parse(GlobalTestConfiguration.Instance.GetServerConfigClient().lon, CultureInfo.InvariantCulture);
                    myLoc.longitude = longitude;
                } catch (FormatException) {
                    myLoc.latitude = DEFAULT_LATITUDE;
                    myLoc.longitude = DEFAULT_LONGITUDE;
                    AnalyticsFactory.Tracker.logMessage("Unable to parse location " + GlobalTestConfiguration.Instance.GetServerConfigClient().lat);
                }
            }

            for (var i = 0; i < servers.Length; i += 1) {
                settingsServersServer server = servers[i];
                // The distance is truncated when cast to int below, e.g. 12.9 shows as 12.
                double distance = myLoc.DistanceTo(GPSLocation.FromServer(server));

                // The favorite is matched by id.
                if (favoriteServer != null && favoriteServer.id.Equals(server.id)) {
                    // The sponsor goes into the item's Text and the server name into its Location.
                    AddListViewItem(ICON_FILLED, i.ToString(), server.sponsor, server.name, (int)distance);
                } else {
                    AddListViewItem(ICON, i.ToString(), server.sponsor, server.name, (int)distance);
                }

                // Yields after rows 0, 3, 6 and so on. Row 0 is therefore added during the
                // StartCoroutine call, rows 1–3 on the next frame, and so on three at a time.
                if (i % 3 == 0) {
                    yield return null;
                }
            }
        }

        /// <summary>
        /// The name parameter becomes the row Text, location the Location field, and id the Name
        /// that clicks parse back into an array index.
        /// </summary>
        private ListViewItem CreateListViewItem(string imageKey, string id, string name, string location, string distance) {
            ListViewItem item = new ListViewItem();
            item.ImageKey = imageKey;
            item.Text = name;
            item.Distance = distance;
            item.Location = location;
            item.Name = id;

            return item;
        }

        private void AddListViewItem(string imageKey, string id, string name, string location, int distance) {
            string units = LocalizationText.GetText("miles");
            // E.g. a distance of 12 becomes "12 " followed by the localized "miles" text.
            string distanceString = string.Format("{0} {1}", distance, units);
            ListViewItem item = CreateListViewItem(imageKey, id, name, location, distanceString);
            ListView.Items.Add(item);
        }

        /// <summary>
        /// Adds the single column that the rows are shown in.
        /// </summary>
        private void addColumns() {
            if (ListView != null) {
                ListView.SuspendLayout();
                ColumnHeader header = new ColumnHeader();
                ListView.Columns.Add(header);
                ListView.ResumeLayout();
            }
        }

        private void OnEnable() {
            ListView.ResumeLayout();
        }

        /// <summary>
        /// Each click flips the direction for the next click, whichever column is clicked; the
        /// first sort is ascending.
        /// </summary>
        private void OnColumnClick(object sender, ListView.ColumnClickEventArgs e) {
            ListView myListView = (ListView)sender;

            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object.
            myListView.ListViewItemSorter = new ListViewItemComparer(e.Column, columnSortAscending);

            //sorting direction change
            columnSortAscending = !columnSortAscending;
        }

        //for sorting results
        class ListViewItemComparer : IComparer {
            private int columnIndex;
            private bool sortAscending = true;

            public ListViewItemComparer(int columnIndex, bool sortAscending) {
                this.columnIndex = columnIndex;
                this.sortAscending = sortAscending;
            }

            /// <summary>
            /// Descending order is the ascending result negated.
            /// </summary>
            public int Compare(object object1, object object2) {
                int result = CompareAscending(object1, object2);

                if (!sortAscending) {
                    result = -result;
                }

                return result;
            }

            /// <summary>
            /// Items are compared by the text of their sub-item at the clicked column.
            /// </summary>
            private int CompareAscending(object object1, object object2) {
                ListViewItem item1 = object1 as ListViewItem;
                ListViewItem item2 = object2 as ListViewItem;

                // Get the SubItems of the ListViewItems.
                ListViewItem.ListViewSubItem subItem1 = item1.SubItems[columnIndex];
                ListViewItem.ListViewSubItem subItem2 = item2.SubItems[columnIndex];

                return CompareSubItemsByText(subItem1, subItem2);
            }

            /// <summary>
            /// Plain string comparison, so distances order by text: "10 miles" sorts before "9
            /// miles".
            /// </summary>
            private int CompareSubItemsByText(ListViewItem.ListViewSubItem a, ListViewItem.ListViewSubItem b) {
                return String.Compare(a.Text, b.Text);
            }
        }
    }
}
