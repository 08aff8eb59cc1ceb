/*
 * Wraps a native collector of throughput statistics. The update method passes one set of byte
 * count, elapsed time, bandwidth and thread count to native code. The getStatistics method returns
 * the collected entries as a deque wrapper. The constructor passes the enable flag and the minimum
 * update frequency to native code.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ThroughputStatisticsCollector : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ThroughputStatisticsCollector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public ThroughputStatisticsCollector(bool isEnabled, long minUpdateFrequency) : this(libooklasuitePINVOKE.new_ThroughputStatisticsCollector(isEnabled, minUpdateFrequency), true) {
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ThroughputStatisticsCollector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThroughputStatisticsCollector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ThroughputStatisticsCollector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// numThreads is a byte, so counts above 255 must be narrowed by the caller.
  /// </summary>
  public void update(long bytesReceived, long elapsed, long bandwidth, byte numThreads) {
    libooklasuitePINVOKE.ThroughputStatisticsCollector_update(swigCPtr, bytesReceived, elapsed, bandwidth, numThreads);
  }

  public DequeThroughputStatistics getStatistics() {
    // The deque wrapper is created as owning its pointer, so each call gives the caller a separate
    // managed object to dispose.
    DequeThroughputStatistics ret = new DequeThroughputStatistics(libooklasuitePINVOKE.ThroughputStatisticsCollector_getStatistics(swigCPtr), true);
    return ret;
  }

}

}
