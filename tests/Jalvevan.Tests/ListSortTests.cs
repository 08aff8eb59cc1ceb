/*
 * Drives the column-click sorting of two list views directly. One is the result list's date
 * column, which must compare dates rather than text. The other is the server selection list,
 * filled from the global server configuration. The first click sorts ascending and the next one
 * reverses.
 */
using System;
using System.Globalization;
using System.Linq;
using jalvevan.ui.results;
using Jalvevan.Server.Config.Generated;
using Jalvevan.UI.ServerSelection;
using TMPro;
using UnityEngine;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>Column sorting of the result list and the server list (jobs 9, 15).</summary>
    public class ListSortTests : Harness
    {
        [Fact]
        public void ResultDateColumnSortsAsDatesAndEachClickFlipsTheDirection()
        {
            var go = new GameObject("results");
            // Components added to an inactive object wait for activation before they set up, so
            // the list's references are assigned before it starts.
            go.SetActive(false);
            var view = go.AddComponent<EndgameResultList.ListView>();
            ResultListView list = go.AddComponent<ResultListView>();
            list.ListView = view;
            list.NoResultsText = go.AddComponent<TextMeshPro>();
            go.SetActive(true);
            Engine.Step();
            // Row dates as the list writes them; their text order differs from their date order.
            string[] dates = new[] { new DateTime(2024, 3, 15, 14, 30, 0), new DateTime(2023, 12, 1, 9, 5, 0), new DateTime(2024, 3, 15, 9, 0, 0) }
                .Select(d => d.ToString("MM.dd.yy\nhh:mm tt", CultureInfo.InvariantCulture)).ToArray();
            // On the 12-hour clock the text puts 03.15.24 02:30 PM before 03.15.24 09:00 AM, and
            // both before 12.01.23. By date, the December 2023 row comes first and 9:00 AM comes
            // before 2:30 PM.
            foreach (string date in dates) view.Items.Add(new EndgameResultList.ListViewItem(new[] { date, "20", "1.00", "1.00" }));

            view.ClickColumn(0);
            Assert.Equal(new[] { dates[1], dates[2], dates[0] }, view.Items.Select(i => i.SubItems[0].Text));
            view.ClickColumn(0);
            Assert.Equal(new[] { dates[0], dates[2], dates[1] }, view.Items.Select(i => i.SubItems[0].Text));
        }

        [Fact]
        public void ServerListColumnClickSortsTheListedServersByNameAndThenReverses()
        {
            var servers = new[] { "Charlie", "Alpha", "Bravo" }.Select((sponsor, i) => new settingsServersServer
            {
                id = (i + 1).ToString(), sponsor = sponsor, name = "City " + i, lat = "50", lon = i.ToString(), host = "127.0.0.1:1"
            }).ToArray();
            GlobalTestConfiguration.Instance.SetServerConfig(new settingsClient { lat = "51.5", lon = "0" }, new settingsConfig(),
                new settingsServers { server = servers }, null, null, null);
            var go = new GameObject("servers");
            go.SetActive(false);
            var view = go.AddComponent<Endgame.ListView>();
            go.AddComponent<ServerSelectionList>().ListView = view;
            go.SetActive(true);
            // The list fills itself from the configuration over frames, so the test steps until
            // all three servers are rows.
            Assert.True(StepUntil(() => view.Items.Count == 3));

            view.ClickColumn(0);
            // Column 0 shows each server's sponsor, so the rows sort by sponsor name.
            Assert.Equal(new[] { "Alpha", "Bravo", "Charlie" }, view.Items.Select(i => i.Text));
            view.ClickColumn(0);
            Assert.Equal(new[] { "Charlie", "Bravo", "Alpha" }, view.Items.Select(i => i.Text));
        }
    }
}
