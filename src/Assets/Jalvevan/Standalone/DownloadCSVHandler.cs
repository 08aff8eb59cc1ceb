/*
 * Exports the stored test results as a CSV file when a share-CSV message is posted. The component
 * listens for that message while it exists and asks the user for a path through a native save
 * dialog. It then builds the whole file in memory, with a localized header row and one row per
 * stored result, and writes it in one step. If the write fails, it shows a toast instead.
 */
using System.IO;
using System.Text;
using UnityEngine;

namespace Assets.Jalvevan.Standalone
{
    class DownloadCSVHandler : MonoBehaviour
    {
        /// <summary>
        /// Subscribes in Awake and unsubscribes in OnDestroy so the message never calls back into a
        /// destroyed object.
        /// </summary>
        void Awake()
        {
            Prime31.MessageKit.MessageKit.addObserver (global::Jalvevan.ShareEvent.SHARE_CSV_RESULTS, onShareCSV);
        }

        void OnDestroy()
        {
            Prime31.MessageKit.MessageKit.removeObserver (global::Jalvevan.ShareEvent.SHARE_CSV_RESULTS, onShareCSV);
        }

        void onShareCSV()
        {
            var extensions = new[] {
                new SFB.ExtensionFilter("CSV File", "csv"),
            };

            // The cursor is made visible before the dialog opens so the user can work with it.
            UnityEngine.Cursor.visible = true;
            string path = SFB.StandaloneFileBrowser.SaveFilePanel("Save File", string.Empty, "My Jalvevan Results", extensions);

            // A null or empty path means the dialog closed without a choice, so nothing is
            // written.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            writeCSV(path);
        }

        private void writeCSV(string file)
        {
            StringBuilder csvRows = new StringBuilder();
            // The header and the data rows use the same eleven-placeholder format, so the columns
            // stay aligned; header labels come through localization.
            csvRows.AppendFormat ("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}\n",
                                 LocalizationText.GetTextOrKey ("Id"), LocalizationText.GetTextOrKey ("Date"),
                                 LocalizationText.GetTextOrKey ("Latency"), LocalizationText.GetTextOrKey ("Download"),
                                 LocalizationText.GetTextOrKey ("Upload"), LocalizationText.GetTextOrKey ("ConnType"),
                                 LocalizationText.GetTextOrKey ("ServerName"), LocalizationText.GetTextOrKey ("Lat"),
                                 LocalizationText.GetTextOrKey ("Lon"), LocalizationText.GetTextOrKey ("InternalIp"),
                                 LocalizationText.GetTextOrKey ("ExternalIp"));

            var db = global::Jalvevan.GlobalTestConfiguration.Instance.GetResultPersistenceManager();

            // Passing Int32.MaxValue as the limit loads every result the store will return.
            var results = db.LoadResults(System.Int32.MaxValue);

            foreach (global::Jalvevan.Store.DataModel.JalvevanResult result in results) {
                // Commas in the server name become spaces so the name cannot add columns. The date
                // is written as abbreviated month, day, four-digit year and a 24-hour time.
                csvRows.AppendFormat ("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}\n",
                    result.Guid,
                    result.StartedDate.ToString("MMM/dd/yyyy H:mm"),
                    result.LatencyMS,
                    result.DownloadMbps,
                    result.UploadMbps,
                    global::Jalvevan.Store.DataModel.NetworkConnectionType.AsString(result.connectionType),
                    result.ServerName.Replace(',',' '),
                    result.Latitude,
                    result.Longitude,
                    result.PreDeviceIp,
                    result.PublicIp);
            }

            try {
                // The false append flag overwrites any existing file at the chosen path.
                using (StreamWriter writer = new StreamWriter(file, false, Encoding.UTF8)) {
                    writer.Write (csvRows.ToString());
                }
            }
            catch (IOException) {
                // Only IOException is handled here. A toast prefab is loaded, positioned and
                // localized, then shown with a message asking for another location.
                var toastObj = Instantiate(Resources.Load<GameObject>("Prefabs/Toast"));
                toastObj.transform.position = new Vector3 (0.0f, 10.0f, -10.0f);
                var toast = toastObj.GetComponentInChildren<Toast>();
                toast.SetBody ("Unable to save file. Please choose another location");
                Assets.Jalvevan.Util.TranslationUtil.updateLocalization(toast.gameObject);
                toast.Show ();
            }
        }
    }
}
