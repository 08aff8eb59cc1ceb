namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// Which side's measurement is primary for a transfer stage.
/// </summary>
public enum BandwidthMeasureMethod {
  BandwidthMeasureMethodClient = 0,
  BandwidthMeasureMethodServer = 1
}

}
