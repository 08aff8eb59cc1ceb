/*
 * Thin wrapper over a shared SQLite connection for JSONResult rows: it loads up to a limit and
 * inserts, updates or deletes single rows, treating a null row as a no-op.
 */
using DataModel = Jalvevan.Store.DataModel;
using SQLite;
using System.Linq;
using System.Collections.Generic;

namespace Jalvevan.Store
{
    public class JSONResultPersistenceManager
    {
        SQLiteConnection connection;
        public JSONResultPersistenceManager(SQLiteConnection conn)
        {
            this.connection = conn;
        }

        /// <summary>
        /// Being an iterator, the query runs on the first MoveNext; ToList then reads all rows, at
        /// most max, before any is yielded.
        /// </summary>
        public System.Collections.IEnumerable LoadResults(int max)
        {
            List<DataModel.JSONResult> results = connection.Table<DataModel.JSONResult>().Take(max).ToList();
            foreach (var result in results)
            {
                yield return result;
            }
        }
        /// <summary>
        /// Returns the row count SQLite reports as deleted, or 0 for a null result.
        /// </summary>
        public int RemoveResult(DataModel.JSONResult result)
        {
            if (result == null) return 0;
            return this.connection.Delete(result);
        }
        public void SaveResult(DataModel.JSONResult result)
        {
            if (result == null) return;
            this.connection.Insert(result);
        }
        public int UpdateResult(DataModel.JSONResult result)
        {
            if (result == null) return 0;
            return this.connection.Update(result);
        }
    }
}
