/*
 * Checks the text AsJSON writes by parsing it again with Newtonsoft's JObject, so every assertion
 * also proves the output is valid JSON. The tests cover number formatting under a comma-decimal
 * culture, the depth cut-off, lists, and the ResultConfig section that CreateResultConfig builds
 * from the global server configuration and the settings it is given.
 */
using System;
using System.Collections.Generic;
using Jalvevan.Result;
using Jalvevan.Server.Config.Generated;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>The result JSON: ObjectExtension.AsJSON and the sections ResultDataCollectorHelper builds (job 8).</summary>
    public class JsonTests : Harness
    {
        /// <summary>
        /// Field defaults give each number type a known value; inner, names and items stay null
        /// unless a test sets them.
        /// </summary>
        class Sample
        {
            public double d = 1.5;
            public float f = 2.25f;
            public int i = 3;
            public string s = "say \"hi\"";
            public bool b = true;
            public Sample inner;
            public List<string> names;
            public List<Sample> items;
        }

        /// <summary>
        /// Prints the tree AsJSON returns for the depth and parses it; at depth 0 AsJSON returns
        /// null, so DepthLimitsNesting checks that case on AsJSON directly.
        /// </summary>
        static JObject Json(object o, int depth)
        {
            return JObject.Parse(o.AsJSON(depth).Print());
        }

        [Fact]
        public void NumbersAreWrittenAsEnUsStringsUnderADecimalCommaCulture()
        {
            UseCulture("de-DE");

            JObject json = Json(new Sample(), 2);

            Assert.Equal("1.5", (string)json["d"]);
            Assert.Equal("2.25", (string)json["f"]);
            Assert.Equal("3", (string)json["i"]);
            Assert.Equal("say \"hi\"", (string)json["s"]);
            Assert.Equal(JTokenType.Boolean, json["b"].Type);
            // A null field is left out entirely, unlike an object cut off by depth, which is
            // written as JSON null.
            Assert.False(json.ContainsKey("inner"));
        }

        [Fact]
        public void DepthLimitsNesting()
        {
            var outer = new Sample { inner = new Sample { inner = new Sample() } };

            Assert.Null(outer.AsJSON(0));
            // Depth 1 writes only the top-level fields, so the non-null inner object becomes JSON
            // null; each extra level lets one more nested object through.
            Assert.Equal(JTokenType.Null, Json(outer, 1)["inner"].Type);
            JObject two = Json(outer, 2);
            Assert.Equal("1.5", (string)two["inner"]["d"]);
            Assert.Equal(JTokenType.Null, two["inner"]["inner"].Type);
        }

        [Fact]
        public void ListsBecomeArraysOfStringsOrObjects()
        {
            var sample = new Sample { names = new List<string> { "a", "b" }, items = new List<Sample> { new Sample { i = 7 } } };

            JObject json = Json(sample, 3);

            Assert.Equal(new[] { "a", "b" }, json["names"].ToObject<string[]>());
            Assert.Equal("7", (string)json["items"][0]["i"]);
        }

        [Fact]
        public void ResultConfigHoldsTheSectionsTheSettingsEnable()
        {
            var client = new settingsClient { ip = "203.0.113.5", lat = "51.5", lon = "0" };
            var config = new settingsConfig
            {
                downloadThreadCount = 3,
                dynamic = new settingsConfigDynamic { enableDownloadConnScaling = true, downloadMaxConnections = 8 }
            };
            var servers = new settingsServers { server = new[] { new settingsServersServer { id = "4001" }, new settingsServersServer { id = "4002" } } };
            // No server is passed to CreateResultConfig, so the global configuration must hold the
            // servers first; the section reports the first one, 4001.
            GlobalTestConfiguration.Instance.SetServerConfig(client, config, servers, null, null, null);

            ResultConfig section = ResultDataCollectorHelper.CreateResultConfig(new DateTime(2024, 1, 2, 3, 4, 5, 678, DateTimeKind.Utc), config, client);
            JObject json = Json(section, 5);

            // This is milliseconds since the Unix epoch: 2024-01-01 UTC is 1704067200 s, and one
            // day plus 3:04:05 makes 1704164645 s, followed by 678 ms.
            Assert.Equal("1704164645678", (string)json["retrievedAt"]);
            Assert.Equal("4001", (string)json["server"]["id"]);
            Assert.Equal("203.0.113.5", (string)json["externalIp"]);
            Assert.Equal("tcp", (string)json["testMethod"]);
            Assert.False(json.ContainsKey("stop"));
            Assert.Equal("3", (string)json["download"]["startConns"]);
            Assert.Equal("8", (string)json["download"]["scaling"]["maxConnections"]);
            Assert.True((bool)json["download"]["scaling"]["enabled"]);
            // The dynamic settings enable scaling only for download, so the upload section has no
            // scaling object.
            Assert.False(((JObject)json["upload"]).ContainsKey("scaling"));
        }
    }
}
