namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// How the latency stage turns its pings into one figure: 0 the average, 1 the minimum.
/// </summary>
public enum LatencyResultType {
  LatencyResultTypeAverage = 0,
  LatencyResultTypeMinimum = 1
}

}
