/*
 * SQLite row that stores a favorite server copied from a settings server entry, keyed by the
 * server's numeric id. ToSettingsServer converts the row back.
 */
using System.Globalization;
using SQLite;
using Generated = Jalvevan.Server.Config.Generated;

namespace Jalvevan.Store.DataModel {

    public class FavoriteServer {

        /// <summary>
        /// Parameterless constructor used when rows are read from SQLite.
        /// </summary>
        public FavoriteServer() { }

        public FavoriteServer(Generated.settingsServersServer server) {
            // The string id must parse as an integer under the invariant culture, or the
            // constructor throws.
            Id = int.Parse(server.id, CultureInfo.InvariantCulture);
            HostField = server.host;
            IdField = server.id;
            LatField = server.lat;
            LonField = server.lon;
            NameField = server.name;
            SponsorField = server.sponsor;
            UrlField = server.url;
        }

        [PrimaryKey]
        public int Id { get; set; }

        public string UrlField { get; set; }

        public string LatField { get; set; }

        public string LonField { get; set; }

        public string NameField { get; set; }

        public string SponsorField { get; set; }

        public string IdField { get; set; }

        /// <summary>
        /// Not set by the constructor and not copied back by ToSettingsServer.
        /// </summary>
        public string Force_ping_selectField { get; set; }

        public string HostField { get; set; }

        public Generated.settingsServersServer ToSettingsServer() {
            var server = new Generated.settingsServersServer();
            // The id is rebuilt from the integer key, so an id of "007" comes back as "7".
            server.id = Id.ToString();
            server.lat = LatField;
            server.lon = LonField;
            server.name = NameField;
            server.sponsor = SponsorField;
            server.url = UrlField;
            server.host = HostField;

            return server;
        }
    }

}
