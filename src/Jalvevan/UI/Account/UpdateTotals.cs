/*
 * On each enable, fills three text fields from the result summary: the count as is, and the
 * highest and average Download values multiplied by 8 and divided by one million, shown with two
 * decimals.
 */
using UnityEngine;
using Jalvevan.Store;
using TMPro;

namespace Jalvevan.UI.Account
{
    public class UpdateTotals: MonoBehaviour
    {
        public TextMeshPro Total;
        public TextMeshPro Highest;
        public TextMeshPro Average;
 
        void OnEnable()
        {
            if (GlobalTestConfiguration.Instance.GetResultPersistenceManager() != null)
            {
                var persistenceMgr = GlobalTestConfiguration.Instance.GetResultPersistenceManager();
                var summary = persistenceMgr.GetSummary();
                Total.text = summary.Count.ToString();
                // For example, a Highest of 12500000 becomes 100000000 / 1000000, shown as
                // "100.00".
                Highest.text = (8*(float)summary.Highest / (1000*1000)).ToString("0.00");
                Average.text = (8*(float)summary.Average / (1000*1000)).ToString("0.00");
            }
        }
    }
}
