using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalvevan.Server.Config;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Store.DataModel;
using Jalvevan.Util;
using UnityEngine;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>The settings document, server URLs, strings and the assumed location (jobs 1, 2, 15, 18, 19).</summary>
    public class ConfigTests : Harness
    {
        /// <summary>
        /// Two servers, on local ports 9001 and 9002 in that order; the first test expects a custom
        /// server to be put ahead of both, with the document's order kept.
        /// </summary>
        const string Settings = "<?xml version=\"1.0\"?><settings>" +
            "<client ip=\"203.0.113.5\" lat=\"51.5\" lon=\"-0.1\" isp=\"Loopback ISP\"/>" +
            "<config downloadDuration=\"2\"/>" +
            "<servers><server host=\"127.0.0.1:9001\" id=\"4001\" name=\"One\" sponsor=\"S1\" lat=\"51\" lon=\"0\"/>" +
            "<server host=\"127.0.0.1:9002\" id=\"4002\" name=\"Two\" sponsor=\"S2\" lat=\"52\" lon=\"0\"/></servers>" +
            "<resultUpload endpoint=\"http://127.0.0.1:1/upload\"/></settings>";

        // Retrieves a settings document with this text from a file:// URL; null for each callback not (yet) made.
        string Retrieve(string text, string customServer, out object[] sections)
        {
            string file = Path.Combine(DataDir, "settings.xml");
            File.WriteAllText(file, text);
            object[] got = null;
            string error = null;
            new ServerConfigRetriever((client, config, servers, traceroute, packetLoss, upload) => got = new object[] { client, config, servers, upload },
                e => error = e).Retrieve(new GameObject("loader").AddComponent<MonoBehaviour>(), new Uri(file).AbsoluteUri, customServer);
            // The test fails here if StepUntil reports that neither callback ran; afterwards error
            // stays null on success and sections stays null on failure.
            Assert.True(StepUntil(() => got != null || error != null));
            sections = got;
            return error;
        }

        [Fact]
        public void RetrieverSplitsTheDocumentIntoSectionsWithACustomServerFirst()
        {
            Assert.Null(Retrieve(Settings, "http://custom.example:8080", out object[] sections));

            var servers = ((settingsServers)sections[2]).server;
            // The custom server keeps its whole URL, scheme and port included, as its host, while
            // the document's servers keep their bare host:port.
            Assert.Equal(new[] { "http://custom.example:8080", "127.0.0.1:9001", "127.0.0.1:9002" }, servers.Select(s => s.host));
            Assert.Equal("Custom Server", servers[0].sponsor);
            Assert.Equal("203.0.113.5", ((settingsClient)sections[0]).ip);
            Assert.Equal(2, ((settingsConfig)sections[1]).downloadDuration);
            Assert.NotNull(((settingsConfig)sections[1]).dynamic);
            Assert.Equal("http://127.0.0.1:1/upload", ((settingsResultUpload)sections[3]).endpoint);
        }

        [Fact]
        public void ADocumentThatIsNotXmlReachesTheFailureCallback()
        {
            // Text that cannot be read as the settings XML gives exactly this failure message, and
            // the success callback is never made.
            Assert.Equal("Unable to load config", Retrieve("<html>not the settings", null, out object[] sections));
            Assert.Null(sections);
        }

        /// <summary>
        /// A bracketed IPv6 address loses its brackets; a URL without a port gets 80; an
        /// unbracketed "::1" is taken whole as the host with port 0, so its colons are not read as
        /// a port separator; null gives an empty host and port 0.
        /// </summary>
        [Theory]
        [InlineData("127.0.0.1:8481", "127.0.0.1", 8481)]
        [InlineData("[::1]:8482", "::1", 8482)]
        [InlineData("http://speed.example/path", "speed.example", 80)]
        [InlineData("::1", "::1", 0)]
        [InlineData(null, "", 0)]
        public void UrlSplitsHostAndPort(string url, string host, int port)
        {
            Pair<string, int> split = Url.getUrlPort(url);

            Assert.Equal(host, split.First());
            Assert.Equal(port, split.Second());
        }

        [Fact]
        public void LocalizationGivesTheTranslationOrElseTheKey()
        {
            LocalizationText.SetLanguage("de");

            Assert.Equal("Datum", LocalizationText.GetText("Date"));
            Assert.Equal("No such key", LocalizationText.GetText("No such key"));
        }

        [Fact]
        public void ALanguageWithoutAStringTableFallsBackToEnglish()
        {
            LocalizationText.SetLanguage("de");
            // Switching from German to a language without a table must replace the German strings,
            // not keep them.
            LocalizationText.SetLanguage("xx");

            Assert.Equal("Date", LocalizationText.GetText("Date"));
            // The private static table is read by reflection to check that the English table was
            // loaded as a whole, not just that one key matches.
            var table = (IDictionary<string, string>)Field(typeof(LocalizationText), "content").GetValue(null);
            Assert.True(table.ContainsKey("Privacy Notice"));
        }

        [Fact]
        public void SetServerConfigAssumesTheLocationFromTheClientOnce()
        {
            // German culture writes decimals with a comma, so getting 51.5074 back shows that the
            // lat and lon strings are parsed independently of the current culture.
            UseCulture("de-DE");

            GlobalTestConfiguration.Instance.SetServerConfig(new settingsClient { lat = "51.5074", lon = "-0.1278" }, new settingsConfig(), null, null, null, null);
            // The second call, with New York's coordinates, must not move the location: the first
            // client's values stay.
            GlobalTestConfiguration.Instance.SetServerConfig(new settingsClient { lat = "40.7", lon = "-74.0" }, new settingsConfig(), null, null, null, null);

            GPSLocation location = GlobalTestConfiguration.Instance.Location;
            Assert.Equal(51.5074, location.latitude, 6);
            Assert.Equal(-0.1278, location.longitude, 6);
            Assert.Equal(GPSLocationSource.ASSUMED_FROM_NETWORK, location.locationSrc);
        }
    }
}
