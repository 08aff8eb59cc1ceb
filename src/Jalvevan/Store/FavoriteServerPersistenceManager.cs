/*
 * Stores favourite servers as SQLite rows and keeps one tracked favourite in step with the global
 * configuration's FavoriteChanged event, to which the constructor subscribes. Each change deletes
 * the previously tracked row and fires OnRemoved, then inserts or replaces a row for the new
 * server and fires OnSaved. Readers get rows in descending Id order.
 */
using SQLite;
using Jalvevan.Store.DataModel;
using System.Collections;
using System.Linq;
using System;

namespace Jalvevan.Store
{
    public class FavoriteServerPersistenceManager
    {
        public delegate void OnFavoriteServerSaved (FavoriteServer server);
        public delegate void OnFavoriteServerRemoved (FavoriteServer server);

        private SQLiteConnection connection;
        private FavoriteServer favoriteServer;

        /// <summary>
        /// Empty default handlers let both callbacks be invoked without null checks.
        /// </summary>
        public OnFavoriteServerSaved OnSaved = (FavoriteServer s) => { };
        public OnFavoriteServerRemoved OnRemoved = (FavoriteServer s) => { };

        public FavoriteServerPersistenceManager (SQLiteConnection conn)
        {
            connection = conn;
            GlobalTestConfiguration.Instance.FavoriteChanged += onFavoriteChanged;
        }

        public IEnumerable LoadResults(int max)
        {
            // Rows are yielded lazily, highest Id first, stopping after max rows.
            foreach (FavoriteServer r in connection.Table<FavoriteServer>().OrderByDescending(r => r.Id).Take(max))
            {
                yield return r;
            }
        }

        public int RemoveResult (FavoriteServer server)
        {
            if (server == null) {
                return 0;
            }
            int removed = connection.Delete (server);
            // OnRemoved fires only when exactly one row was deleted.
            if (removed == 1) {
                OnRemoved (server);
            }
            return removed;
        }

        private void onFavoriteChanged(Jalvevan.Server.Config.Generated.settingsServersServer server)
        {
            // Only this handler sets favoriteServer, so a null server clears the tracked favourite
            // without saving another.
            if (favoriteServer != null) {
                connection.Delete (favoriteServer);
                OnRemoved (favoriteServer);
                favoriteServer = null;
            }
            if (server == null) {
                return;
            }

            favoriteServer = new FavoriteServer (server);
            // The favourite restored at start is the stored row itself, with its key, so it replaces
            // that row.
            connection.InsertOrReplace (favoriteServer);
            OnSaved (favoriteServer);
        }

        public FavoriteServer GetFavoriteServer ()
        {
            var results = connection.Table<FavoriteServer> ().OrderByDescending (r => r.Id).Take (1);
            // Null means the table is empty.
            if (results.Count () == 0) {
                return null;
            }

            return results.First ();
        }
    }
}
