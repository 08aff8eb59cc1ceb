/*
 * Shows saved test results as a four-column list of date, latency, download and upload, with a
 * connection-type icon on each row. A header is filled from the first result loaded. Saves and
 * removals in the ResultPersistenceManager only set reloadResults. Update then clears the list and
 * restarts the loadResults coroutine, which fills a queue that Update drains into rows whenever
 * needsRefresh is set. Clicking a row opens "ResultDetail" for the result whose id is stored in
 * the row's Name. Clicking a column header sorts by date or by the shown numbers.
 */
using Jalvevan;
using Jalvevan.SharedSuite;
using Jalvevan.Store.DataModel;
using Jalvevan.Store;
using Assets.Jalvevan.UI;
using Assets.Jalvevan.UI.Animation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace jalvevan.ui.results {
    public class ResultListView : MonoBehaviour {

        public EndgameResultList.ListView ListView;
        public GameObject Header;
        public TextMeshPro NoResultsText;
        /// <summary>
        /// Passed to LoadResults and also used to trim the list back to this many rows.
        /// </summary>
        public int MaxResults = int.MaxValue;
        public Sprite WifiIcon;
        public Sprite EthernetIcon;
        public Sprite CellularIcon;
        /// <summary>
        /// Page name compared with the navigation transitions to suspend or resume the layout.
        /// </summary>
        public string ResultListTitle = "Results";

        private const string WIFI = "wifi";
        private const string ETHERNET = "ethernet";
        private const string CELLULAR = "cellular";
        private EndgameResultList.ImageList imageList;
        /// <summary>
        /// Set by the loading coroutine and cleared by Update after it has drained the queue.
        /// </summary>
        private bool needsRefresh = false;
        private bool headerVisible = false;
        /// <summary>
        /// Start of the current loading time slice.
        /// </summary>
        private float startTime = 0.0f;
        private bool columnSortAscending = true;

        /// <summary>
        /// Carries results from the loading coroutine, which enqueues them, to Update, which
        /// dequeues them into rows.
        /// </summary>
        private Queue results = Queue.Synchronized(new Queue());
        /// <summary>
        /// Starts true so the first Update that finds a persistence manager loads the list.
        /// </summary>
        private bool reloadResults = true;

        /// <summary>
        /// Enqueues results while under 10 ms have passed since startTime. Once over, it yields a
        /// frame and starts a new slice. startTime is first set in Awake, so if more than 10 ms
        /// have passed since then, the first result already yields. The final needsRefresh makes
        /// Update drain whatever the last slice queued.
        /// </summary>
        private IEnumerator loadResults(ResultPersistenceManager resultManager) {
            int i = 0;
            foreach (var r in resultManager.LoadResults(MaxResults)) {
                results.Enqueue(r);
                if (Time.realtimeSinceStartup - startTime < 0.01f) {
                    needsRefresh = true;

                } else {
                    yield return null;
                    startTime = Time.realtimeSinceStartup;
                }
                i += 1;
            }
            needsRefresh = true;
        }

        /// <summary>
        /// Both handlers only flag a reload; Update does the work on its next frame.
        /// </summary>
        private void newResultSaved(JalvevanResult result) {
            reloadResults = true;
        }

        private void resultRemoved(JalvevanResult result, bool allResults) {
            reloadResults = true;
        }

        /// <summary>
        /// Subscribes to saves and removals now if the persistence manager exists. Otherwise it
        /// subscribes once GlobalTestConfiguration reports the manager as created.
        /// </summary>
        private void Awake() {
            startTime = Time.realtimeSinceStartup;

            NavigationManager.AddTransitionCallback(onTransition);
            if (GlobalTestConfiguration.Instance.GetResultPersistenceManager() != null) {
                GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnSaved += newResultSaved;
                GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnRemoved += resultRemoved;
            } else {
                GlobalTestConfiguration.Instance.ResultPersistenceCreated += (ResultPersistenceManager persistence) => {
                    persistence.OnSaved += newResultSaved;
                    persistence.OnRemoved += resultRemoved;
                };
            }
        }

        private void onTransition(string previous, string next, object context) {
            if (ResultListTitle.Equals(previous)) {
                // When we're navigating away from us, suspend the layout to make
                // everything faster.  It'll be lazily refreshed when we're shown
                // again
                ListView.SuspendLayout();
            } else if (ResultListTitle.Equals(next)) {
                // Resumed only when arriving at this page, matching the suspend on leaving it.
                ListView.ResumeLayout();
            }
        }

        /// <summary>
        /// The header stays hidden until the first refresh has results to show.
        /// </summary>
        public void Start() {
            if (Header != null) {
                Header.SetActive(false);
            }
            ListView.SuspendLayout();
            addColumns();
            ListView.ColumnClick += new EndgameResultList.ListView.ColumnClickEventHandler(OnColumnClick);
            ListView.SubItemClicked += new EndgameResultList.ListView.SubItemClickedEventHandler(OnSubItemClicked);
            // Widths split the padded size 35/15/25/25 across the four columns added by
            // addColumns. For example, a size of 290 gives 300, so the columns get 105, 45, 75 and
            // 75.
            float width = ListView.Size.x + 10; // 10 for padding
            ListView.Columns[0].Width = (int)(0.35f * width);
            ListView.Columns[1].Width = (int)(0.15f * width);
            ListView.Columns[2].Width = (int)(0.25f * width);
            ListView.Columns[3].Width = (int)(0.25f * width);

            imageList = new EndgameResultList.ImageList();
            imageList.Images.Add(WIFI, WifiIcon);
            imageList.Images.Add(ETHERNET, EthernetIcon);
            imageList.Images.Add(CELLULAR, CellularIcon);
            ListView.SmallImageList = imageList;

            ListView.ResumeLayout();
        }

        /// <summary>
        /// Runs in two phases: a pending reload restarts loading from an empty list, then any
        /// queued results are turned into rows.
        /// </summary>
        private void Update() {
            if (reloadResults && GlobalTestConfiguration.Instance.GetResultPersistenceManager() != null) {
                reloadResults = false;

                ListView.SuspendLayout();
                ListView.Items.Clear();
                // A load still running is stopped, and the rows it queued are dropped too.
                StopAllCoroutines();
                results.Clear();
                // Shown again until a loaded row hides it, so an emptied list says so.
                NoResultsText.enabled = true;
                ListView.ResumeLayout();

                StartCoroutine(loadResults(GlobalTestConfiguration.Instance.GetResultPersistenceManager()));
            }

            // The header is shown on the first refresh and never hidden again here.
            if (needsRefresh) {
                if (!headerVisible) {
                    headerVisible = true;
                    if (Header != null) {
                        Header.SetActive(true);
                    }
                }

                ListView.SuspendLayout();

                // Only the first result of a load feeds the header; later refresh batches add rows
                // to a list that already has them.
                bool firstResult = ListView.Items.Count == 0;
                while (results.Count > 0) {
                    // The queue only receives results from LoadResults, so each entry is cast back
                    // to JalvevanResult.
                    JalvevanResult result = (JalvevanResult)results.Dequeue();

                    if (firstResult && Header != null) {
                        firstResult = false;
                        updateHeader(Header, result);
                    }

                    string date;

                    // Two lines, month.day.year then 12-hour time with AM/PM. The date column's
                    // sort parses this text back.
                    date = result.StartedDate.ToString("MM.dd.yy\nhh:mm tt");

                    // Any row added means the list is no longer empty.
                    NoResultsText.enabled = false;

                    // Ethernet is the fallback for any connection type not listed below.
                    string iconKey = ETHERNET;
                    switch (result.connectionType) {
                        case NetworkConnectionType.ConnectionType.Wifi:
                            iconKey = WIFI;
                            break;
                        case NetworkConnectionType.ConnectionType.Cell:
                        case NetworkConnectionType.ConnectionType.Gprs:
                        case NetworkConnectionType.ConnectionType.Edge:
                        case NetworkConnectionType.ConnectionType.Umts:
                        case NetworkConnectionType.ConnectionType.Cdma:
                        case NetworkConnectionType.ConnectionType.Hsdpa:
                        case NetworkConnectionType.ConnectionType.Lte:
                        case NetworkConnectionType.ConnectionType.Hsupa:
                            iconKey = CELLULAR;
                            break;
                        default:
                            break;
                    }

                    // The result Id becomes the row Name that OnSubItemClicked parses back.
                    // Latency is rounded to whole ms, e.g. 23.6 shows "24", and speeds keep two
                    // decimals, e.g. 5.1 shows "5.10".
                    AddListViewItem(result.Id.ToString(),
                                    iconKey,
                                    date,
                                    result.LatencyMS.ToString("0"),
                                    result.DownloadMbps.ToString("0.00"),
                                    result.UploadMbps.ToString("0.00"));

                    // Remove the list view item if we have more than the MaxResults
                    if (ListView.Items.Count - 1 == MaxResults) {
                        // With MaxResults 10, adding an eleventh row makes Count - 1 equal 10, so
                        // row 0 is dropped and 10 remain. With the default int.MaxValue this never
                        // triggers.
                        ListView.Items.RemoveAt(0);
                    }
                }
                needsRefresh = false;

                ListView.ResumeLayout();
            }
        }

        /// <summary>
        /// Each TransitionDown under the header gets the metric that matches its SelectedEvent; any
        /// other event is left unchanged.
        /// </summary>
        private void updateHeader(GameObject header, JalvevanResult result) {
            TransitionDown[] transitionDowns = header.GetComponentsInChildren<TransitionDown>();
            foreach (TransitionDown transitionDown in transitionDowns) {
                switch (transitionDown.SelectedEvent) {
                    case ProgressListener.TestEvent.Latency:
                        transitionDown.SetValue(result.LatencyMS);
                        break;
                    case ProgressListener.TestEvent.Download:
                        transitionDown.SetValue(result.DownloadMbps);
                        break;
                    case ProgressListener.TestEvent.Upload:
                        transitionDown.SetValue(result.UploadMbps);
                        break;
                    default:
                        break;
                }
            }
        }

        private void enableList() {
            ListView.ResumeLayout();
        }

        /// <summary>
        /// The Name holds the result id. If GetResult returns null, the click does nothing.
        /// </summary>
        public void OnSubItemClicked(PointerEventData pointerEventData, EndgameResultList.ListViewItem.ListViewSubItem subItem) {
            if (subItem == null || subItem.ListViewItem == null || subItem.ListViewItem.Name == null) {
                Debug.Log("subitem null clicked");
                return;
            }

            JalvevanResult result =
                GlobalTestConfiguration.Instance.GetResultPersistenceManager().GetResult(
                    int.Parse(subItem.ListViewItem.Name));

            if (result != null)
                NavigationManager.TransitionTo("ResultDetail", result);
        }

        /// <summary>
        /// The sub-item order must match the column order from addColumns: date, ms, download,
        /// upload.
        /// </summary>
        private EndgameResultList.ListViewItem CreateListViewItem(string id, string imageKey, string date, string ms, string mbpsDown, string mbpsUp) {

            var subItems = new string[] {
                date,
                ms,
                mbpsDown,
                mbpsUp
            };

            EndgameResultList.ListViewItem item = new EndgameResultList.ListViewItem(subItems);
            item.Name = id;
            item.ImageKey = imageKey;

            return item;
        }

        private void AddListViewItem(string id, string imageKey, string date, string ms, string mbpsDown, string mbpsUp) {
            EndgameResultList.ListViewItem item = CreateListViewItem(id, imageKey, date, ms, mbpsDown, mbpsUp);
            ListView.Items.Add(item);
        }

        /// <summary>
        /// The order of these Add calls fixes column indices 0 to 3, which the width setup in Start
        /// and the comparer depend on.
        /// </summary>
        private void addColumns() {
            if (ListView != null) {
                EndgameResultList.ColumnHeader headerDate = new EndgameResultList.ColumnHeader();
                headerDate.Text = LocalizationText.GetText("Date");
                ListView.Columns.Add(headerDate);

                EndgameResultList.ColumnHeader headerPing = new EndgameResultList.ColumnHeader();
                headerPing.Text = LocalizationText.GetText("ms");
                headerPing.Icon = EndgameResultList.ColumnHeader.IconType.Ping;
                ListView.Columns.Add(headerPing);

                EndgameResultList.ColumnHeader headerDownload = new EndgameResultList.ColumnHeader();
                headerDownload.Text = LocalizationText.GetText("Mbps");
                headerDownload.Icon = EndgameResultList.ColumnHeader.IconType.Download;
                ListView.Columns.Add(headerDownload);

                EndgameResultList.ColumnHeader headerUpload = new EndgameResultList.ColumnHeader();
                headerUpload.Text = LocalizationText.GetText("Mbps");
                headerUpload.Icon = EndgameResultList.ColumnHeader.IconType.Upload;
                ListView.Columns.Add(headerUpload);
            }
        }

        /// <summary>
        /// Each click flips the direction for the next one; the first sort is ascending.
        /// </summary>
        private void OnColumnClick(object sender, EndgameResultList.ListView.ColumnClickEventArgs e) {
            EndgameResultList.ListView myListView = (EndgameResultList.ListView)sender;

            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object.
            myListView.ListViewItemSorter = new ListViewItemComparer(e.Column, columnSortAscending);

            //sorting direction change
            columnSortAscending = !columnSortAscending;
        }

        //for sorting results
        class ListViewItemComparer : IComparer<EndgameResultList.ListViewItem> {
            private int columnIndex;
            private bool sortAscending = true;

            public ListViewItemComparer(int columnIndex, bool sortAscending) {
                this.columnIndex = columnIndex;
                this.sortAscending = sortAscending;
            }

            /// <summary>
            /// Descending order is the ascending result negated.
            /// </summary>
            public int Compare(EndgameResultList.ListViewItem object1, EndgameResultList.ListViewItem object2) {
                int result = CompareAscending(object1, object2);

                if (!sortAscending) {
                    result = -result;
                }

                return result;
            }

            private int CompareAscending(EndgameResultList.ListViewItem object1, EndgameResultList.ListViewItem object2) {
                EndgameResultList.ListViewItem item1 = object1;
                EndgameResultList.ListViewItem item2 = object2;

                // Get the SubItems of the ListViewItems.
                EndgameResultList.ListViewItem.ListViewSubItem subItem1 = item1.SubItems[columnIndex];
                EndgameResultList.ListViewItem.ListViewSubItem subItem2 = item2.SubItems[columnIndex];

                return CompareSubItemsByText(subItem1, subItem2);
            }

            private int CompareSubItemsByText(EndgameResultList.ListViewItem.ListViewSubItem a, EndgameResultList.ListViewItem.ListViewSubItem b) {
                int retval;
                // Only the date column is compared as dates; on a parse failure it falls back to
                // text order and logs both strings. The other columns compare the numbers they show.
                if (columnIndex == 0) {
                    try {
                        var date = DateTime.Parse(a.Text, CultureInfo.InvariantCulture);
                        retval = date.CompareTo(DateTime.Parse(b.Text, CultureInfo.InvariantCulture));
                    }
                    catch (FormatException) {
                        Jalvevan.Analytics.AnalyticsFactory.Tracker.logMessage("Could not parse datetimes " + a.Text + " and " + b.Text);
                        retval = String.Compare(a.Text, b.Text);
                    }
                } else {
                    // The texts were produced with ToString, so they parse back to numbers and
                    // order numerically: "9.50" comes before "10.00", unlike text order.
                    return double.Parse(a.Text).CompareTo(double.Parse(b.Text));
                }

                return retval;
            }
        }
    }
}
