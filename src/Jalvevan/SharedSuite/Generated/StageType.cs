namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// The kind of a stage. It crosses to native code as an int, and the native stand-in uses the
/// same values. Latency is not 0, so a field left at default(StageType) never reads as latency.
/// </summary>
public enum StageType {
  StageTypeUnknown = 0,
  StageTypeLatency = 1,
  StageTypeDownload = 2,
  StageTypeUpload = 3
}

}
