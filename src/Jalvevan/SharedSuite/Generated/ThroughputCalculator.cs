/*
 * Wraps a native throughput calculator that receives byte counts as a transfer runs and reports
 * progress, readings, completion and packet-loss figures. It is built from a thread factory, a
 * clock, a stop object and the test limits. Its methods feed progress, poll progress and
 * completion, finalize the result and adjust settings, and each call is forwarded straight to
 * native code through the held handle. Disposing, or the finalizer, deletes the native calculator
 * once and zeroes the handle, after which calls pass a zero pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ThroughputCalculator : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ThroughputCalculator(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Enum arguments go to native code as their int values, and reference arguments given as null go
  /// over as zero pointers through getCPtr. The narrow types bound the inputs: testDuration fits 0
  /// to 65535 and numThreads fits 0 to 255, so a thread count of 300 cast to byte would arrive as
  /// 44.
  /// </summary>
  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t StableStopPtr, long bytesPerThread, ushort testDuration, byte numThreads, StageType stageType, bool enableStatistics, long throughputMinUpdateFrequency, BandwidthMeasureMethod measureMethod) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_0(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t.getCPtr(StableStopPtr), bytesPerThread, testDuration, numThreads, (int)stageType, enableStatistics, throughputMinUpdateFrequency, (int)measureMethod), true) {
    // This check runs after the native constructor returns, so a failure recorded natively during
    // construction surfaces here as a managed exception.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each shorter overload drops trailing arguments and calls its own native constructor entry
  /// point, leaving the omitted settings to the native side.
  /// </summary>
  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t StableStopPtr, long bytesPerThread, ushort testDuration, byte numThreads, StageType stageType, bool enableStatistics, long throughputMinUpdateFrequency) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_1(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t.getCPtr(StableStopPtr), bytesPerThread, testDuration, numThreads, (int)stageType, enableStatistics, throughputMinUpdateFrequency), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t StableStopPtr, long bytesPerThread, ushort testDuration, byte numThreads, StageType stageType, bool enableStatistics) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_2(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t.getCPtr(StableStopPtr), bytesPerThread, testDuration, numThreads, (int)stageType, enableStatistics), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t StableStopPtr, long bytesPerThread, ushort testDuration, byte numThreads, StageType stageType) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_3(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t.getCPtr(StableStopPtr), bytesPerThread, testDuration, numThreads, (int)stageType), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t StableStopPtr, long bytesPerThread, ushort testDuration, byte numThreads) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_4(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t.getCPtr(StableStopPtr), bytesPerThread, testDuration, numThreads), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other constructors, this one does not check for a pending native exception.
  /// </summary>
  public ThroughputCalculator() : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_5(), true) {
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ThroughputCalculator obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThroughputCalculator() {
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
          libooklasuitePINVOKE.delete_ThroughputCalculator(swigCPtr);
        }
        // Replacing the handle with a zero one means getCPtr and any later method call hand native
        // code a null pointer.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns a wrapper that owns the shared pointer produced by native code; no pending-exception
  /// check follows this call.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__InvalidTimestampNotice_t recordProgress(long bytesReceived) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__InvalidTimestampNotice_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__InvalidTimestampNotice_t(libooklasuitePINVOKE.ThroughputCalculator_recordProgress(swigCPtr, bytesReceived), true);
    return ret;
  }

  /// <summary>
  /// Passes the byte count and the elapsed value in one native call, whereas recordProgress passes
  /// only bytes and returns a notice wrapper.
  /// </summary>
  public virtual void recordAbsoluteProgress(long bytesReceived, long elapsed) {
    libooklasuitePINVOKE.ThroughputCalculator_recordAbsoluteProgress(swigCPtr, bytesReceived, elapsed);
  }

  public virtual double getProgress() {
    double ret = libooklasuitePINVOKE.ThroughputCalculator_getProgress(swigCPtr);
    return ret;
  }

  public virtual Reading getReading() {
    // Each call yields a new managed Reading wrapper that owns the returned pointer.
    Reading ret = new Reading(libooklasuitePINVOKE.ThroughputCalculator_getReading(swigCPtr), true);
    return ret;
  }

  public virtual bool isComplete() {
    bool ret = libooklasuitePINVOKE.ThroughputCalculator_isComplete(swigCPtr);
    return ret;
  }

  public virtual void finalizeResult() {
    libooklasuitePINVOKE.ThroughputCalculator_finalizeResult(swigCPtr);
  }

  public virtual void setUseSuperSpeed(bool useSuperspeed) {
    libooklasuitePINVOKE.ThroughputCalculator_setUseSuperSpeed(swigCPtr, useSuperspeed);
  }

  /// <summary>
  /// The byte parameter caps the requested count at 255.
  /// </summary>
  public virtual void setDesiredNumberOfSamples(byte numSamples) {
    libooklasuitePINVOKE.ThroughputCalculator_setDesiredNumberOfSamples(swigCPtr, numSamples);
  }

  public virtual long getTotalTargetBytes() {
    long ret = libooklasuitePINVOKE.ThroughputCalculator_getTotalTargetBytes(swigCPtr);
    return ret;
  }

  public virtual long getTotalTargetDuration() {
    long ret = libooklasuitePINVOKE.ThroughputCalculator_getTotalTargetDuration(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each overload drops one more trailing count and calls a separate native entry point. All
  /// counts are shorts, so values above 32767 cannot be passed without wrapping.
  /// </summary>
  public virtual void updatePacketLoss(short numSent, short numReceived, short numDupes, short maxIdSeen) {
    libooklasuitePINVOKE.ThroughputCalculator_updatePacketLoss__SWIG_0(swigCPtr, numSent, numReceived, numDupes, maxIdSeen);
  }

  public virtual void updatePacketLoss(short numSent, short numReceived, short numDupes) {
    libooklasuitePINVOKE.ThroughputCalculator_updatePacketLoss__SWIG_1(swigCPtr, numSent, numReceived, numDupes);
  }

  public virtual void updatePacketLoss(short numSent, short numReceived) {
    libooklasuitePINVOKE.ThroughputCalculator_updatePacketLoss__SWIG_2(swigCPtr, numSent, numReceived);
  }

  public virtual void updatePacketLoss(short numSent) {
    libooklasuitePINVOKE.ThroughputCalculator_updatePacketLoss__SWIG_3(swigCPtr, numSent);
  }

  public virtual void updateConnectionCount(byte numConnections) {
    libooklasuitePINVOKE.ThroughputCalculator_updateConnectionCount(swigCPtr, numConnections);
  }

  /// <summary>
  /// This method and the two below are not virtual, so a subclass cannot override them as it can
  /// the methods above.
  /// </summary>
  public ushort getNumFailedConnections() {
    ushort ret = libooklasuitePINVOKE.ThroughputCalculator_getNumFailedConnections(swigCPtr);
    return ret;
  }

  public void setEarlyStopTriggered() {
    libooklasuitePINVOKE.ThroughputCalculator_setEarlyStopTriggered(swigCPtr);
  }

  public SuiteClock getClock() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.ThroughputCalculator_getClock(swigCPtr);
    // A zero pointer becomes null. Otherwise the clock wrapper is created as owning, unlike the
    // non-owning wrappers the property getters build.
    SuiteClock ret = (cPtr == global::System.IntPtr.Zero) ? null : new SuiteClock(cPtr, true);
    return ret;
  }
}

}
