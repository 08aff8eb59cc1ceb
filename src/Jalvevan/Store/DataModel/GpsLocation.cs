using System;
using System.Globalization;
using Jalvevan.Server.Config.Generated;

namespace Jalvevan.Store.DataModel {

    /// <summary>
    /// Encapsulates the gps location
    /// </summary>
    public class GPSLocation {

        public GPSLocation() {
        }

        /// <summary>
        ///     Gets or sets the latitude
        /// </summary>
        public double latitude { get; set; }

        /// <summary>
        ///     Gets or sets the longitude
        /// </summary>
        public double longitude { get; set; }

        /// <summary>
        ///     Gets or sets the accuracy
        /// </summary>
        public double accuracy { get; set; }

        /// <summary>
        ///     Gets or sets the location source
        /// </summary>
        public int locationSrc { get; set; }

        public double altitude { get; set; }

        public string timezone_id { get; set; }

        public int timezone_offset { get; set; }

        /// <summary>
        /// Only latitude and longitude are filled in. Parse throws if the server lat or lon is not
        /// a number.
        /// </summary>
        public static GPSLocation FromServer(settingsServersServer server) {
            var location = new GPSLocation();
            location.latitude = Double.Parse(server.lat, CultureInfo.InvariantCulture);
            location.longitude = Double.Parse(server.lon, CultureInfo.InvariantCulture);

            return location;
        }

        /// <summary>
        /// The result is in miles.
        /// </summary>
        public double DistanceTo(GPSLocation targetCoordinates) {
            return DistanceTo(this, targetCoordinates, UnitOfLength.Miles);
        }

        /// <summary>
        /// Spherical law of cosines. Both points come from the arguments; this instance is not
        /// read.
        /// </summary>
        public double DistanceTo(GPSLocation baseCoordinates, GPSLocation targetCoordinates, UnitOfLength unitOfLength) {
            var baseLatitudeRadians = Math.PI * baseCoordinates.latitude / 180;
            var targetLatitudeRadians = Math.PI * targetCoordinates.latitude / 180;
            var theta = baseCoordinates.longitude - targetCoordinates.longitude;
            var thetaRadians = Math.PI * theta / 180;

            var distance =
                Math.Sin(baseLatitudeRadians) * Math.Sin(targetLatitudeRadians) +
                Math.Cos(baseLatitudeRadians) * Math.Cos(targetLatitudeRadians) * Math.Cos(thetaRadians);
            // Rounding can take the cosine of equal or opposite points just past 1 or -1, where Acos
            // gives NaN.
            distance = Math.Acos(Math.Clamp(distance, -1, 1));

            // Degrees of arc times 60 give nautical miles, and times 1.1515 give statute miles.
            // For example, 1° ≈ 69.09 miles.
            distance = distance * 180 / Math.PI;
            distance = distance * 60 * 1.1515;

            return unitOfLength.ConvertFromMiles(distance);
        }
    }

}
