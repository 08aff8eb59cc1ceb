/*
 * Checks how the gauge turns speeds in Mbps into needle angles: linearly between ticks, pinned at
 * both ends, and stretched by the scale factor.
 */
using Jalvevan.Util;
using Xunit;

namespace Jalvevan.Tests
{
    /// <summary>The gauge scale: speeds to needle angles (jobs 5, 18).</summary>
    public class GaugeTests : Harness
    {
        [Fact]
        public void SpeedsMapToTheTickAnglesAndLinearlyBetweenThem()
        {
            Assert.Equal(320f, Gauge.CalculateAngleFromMbps(0), 3);
            Assert.Equal(213.8f, Gauge.CalculateAngleFromMbps(10), 3);
            Assert.Equal(196.15f, Gauge.CalculateAngleFromMbps(15), 3);
            Assert.Equal(56.4f, Gauge.CalculateAngleFromMbps(400), 3);
        }

        [Fact]
        public void SpeedsOutsideTheScalePinToItsEnds()
        {
            // Below zero the needle stays at 320°, the angle for 0 Mbps; 500 and anything above it
            // give the same 39.2°.
            Assert.Equal(320f, Gauge.CalculateAngleFromMbps(-3), 3);
            Assert.Equal(39.2f, Gauge.CalculateAngleFromMbps(500), 3);
            Assert.Equal(39.2f, Gauge.CalculateAngleFromMbps(2000), 3);
        }

        [Fact]
        public void ScaleMultipliesEveryTick()
        {
            // At scale 2, 20 Mbps lands on the 213.8° that 10 Mbps gives in the first test, and
            // 1000 reaches the 39.2° end.
            Gauge.UpdateGaugeScale(2);

            Assert.Equal(new float[] { 0, 4, 10, 20, 40, 100, 300, 600, 1000 }, Gauge.getNumbers());
            Assert.Equal(213.8f, Gauge.CalculateAngleFromMbps(20), 3);
            Assert.Equal(39.2f, Gauge.CalculateAngleFromMbps(1000), 3);
        }
    }
}
