// The project's unit of length used by GPSLocation.DistanceTo, which computes statute miles.
namespace Jalvevan.Store.DataModel {

    public class UnitOfLength {

        public static readonly UnitOfLength Miles = new UnitOfLength(1.0);

        private readonly double milesFactor;

        private UnitOfLength(double milesFactor) {
            this.milesFactor = milesFactor;
        }

        public double ConvertFromMiles(double miles) {
            return miles * milesFactor;
        }
    }

}
