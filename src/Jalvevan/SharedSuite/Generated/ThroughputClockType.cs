namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// The clock the throughput figures are timed with. Both spellings are in use, so the short
/// e_ names are aliases of the long ones.
/// </summary>
public enum ThroughputClockType {
  ThroughputClockTypeMonotonic = 0,
  ThroughputClockTypeSystem = 1,
  e_monotonic = ThroughputClockTypeMonotonic,
  e_system = ThroughputClockTypeSystem
}

}
