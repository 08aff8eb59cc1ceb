// The project's location-source codes stored in GPSLocation.locationSrc.
namespace Jalvevan.Store.DataModel {

    public static class GPSLocationSource {
        /// <summary>
        /// Location taken from the config server's view of the client (same number as JalvevanResult.LocationSource.Ip).
        /// </summary>
        public const int ASSUMED_FROM_NETWORK = (int)JalvevanResult.LocationSource.Ip;
    }

}
