/*
 * Wraps one native measurement record that is reached through a pointer, exposing its fields as
 * properties. Each getter, setter and method calls into libooklasuitePINVOKE and then rethrows any
 * exception the native call left pending. The public constructors create the native object and own
 * it, while the internal constructor can also wrap an existing pointer without owning it.
 * Object-valued properties build a new managed wrapper on every read, so two reads give distinct
 * wrappers over the same native address. Dispose or the finalizer deletes the native object at
 * most once, and only if this wrapper owns it, then zeroes the handle.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Reading : IDisposable {
  /// <summary>
  /// Pairs the native address with this wrapper, so the GC keeps the wrapper alive for the length
  /// of each native call; after Dispose it holds IntPtr.Zero and calls pass a null pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so a
  /// second Dispose or the finalizer never deletes again.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Wraps an existing pointer; with cMemoryOwn false, disposing this wrapper only zeroes its
  /// handle and leaves the native object alive.
  /// </summary>
  internal Reading(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public Reading() : this(libooklasuitePINVOKE.new_Reading__SWIG_0(), true) {
  }

  /// <summary>
  /// The three long arguments share a type, so swapping latency, lastLatency and jitter compiles
  /// silently; they are passed to the native constructor in this order.
  /// </summary>
  public Reading(long latency, long lastLatency, long jitter, double percentage) : this(libooklasuitePINVOKE.new_Reading__SWIG_1(latency, lastLatency, jitter, percentage), true) {
  }

  /// <summary>
  /// getCPtr turns a null reading into a zero pointer, so null reaches the native call rather than
  /// failing here.
  /// </summary>
  public void addSecondaryReading(Reading reading) {
    libooklasuitePINVOKE.Reading_addSecondaryReading(swigCPtr, Reading.getCPtr(reading));
      // Native code reports errors by leaving a pending exception instead of throwing across the
      // boundary; this check rethrows it on the managed side.
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void captureDynamicStop() {
    libooklasuitePINVOKE.Reading_captureDynamicStop(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Computed by native code on every call, with nothing cached here, so it reflects the native
  /// fields as they are at the moment of the call.
  /// </summary>
  public double getPacketLoss() {
    double ret = libooklasuitePINVOKE.Reading_getPacketLoss(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double toMbps() {
    double ret = libooklasuitePINVOKE.Reading_toMbps(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a string from native code, separate from the m_measureMethod property, which returns
  /// the enum value.
  /// </summary>
  public string measureMethod() {
    string ret = libooklasuitePINVOKE.Reading_measureMethod(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each field property reads or writes the native field directly; no managed copy exists, so a
  /// value written through one wrapper is seen by every wrapper over the same pointer.
  /// </summary>
  public long m_bandwidth { set {
      libooklasuitePINVOKE.Reading_m_bandwidth_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_bandwidth_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public double m_percentage { set {
      libooklasuitePINVOKE.Reading_m_percentage_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      double ret = libooklasuitePINVOKE.Reading_m_percentage_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_bytes { set {
      libooklasuitePINVOKE.Reading_m_bytes_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_bytes_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_latency { set {
      libooklasuitePINVOKE.Reading_m_latency_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_latency_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_lastLatency { set {
      libooklasuitePINVOKE.Reading_m_lastLatency_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_lastLatency_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_elapsed { set {
      libooklasuitePINVOKE.Reading_m_elapsed_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_elapsed_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_bandwidth_mst { set {
      libooklasuitePINVOKE.Reading_m_bandwidth_mst_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_bandwidth_mst_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_bandwidth_superspeed { set {
      libooklasuitePINVOKE.Reading_m_bandwidth_superspeed_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_bandwidth_superspeed_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_bandwidth_average { set {
      libooklasuitePINVOKE.Reading_m_bandwidth_average_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_bandwidth_average_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  /// <summary>
  /// Setting passes only the deque's pointer through getCPtr, so a null value is sent as a zero
  /// pointer.
  /// </summary>
  public DequeThroughputSample m_samples { set {
      libooklasuitePINVOKE.Reading_m_samples_set(swigCPtr, DequeThroughputSample.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.Reading_m_samples_get(swigCPtr);
      // A zero pointer gives null; any other pointer gets a wrapper created with the ownership
      // flag false. The wrapper is built before the pending check, so on error it is dropped and
      // the exception is thrown instead.
      DequeThroughputSample ret = (cPtr == global::System.IntPtr.Zero) ? null : new DequeThroughputSample(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned 32-bit, so the value can never be negative.
  /// </summary>
  public uint m_numSamples { set {
      libooklasuitePINVOKE.Reading_m_numSamples_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      uint ret = libooklasuitePINVOKE.Reading_m_numSamples_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  /// <summary>
  /// This and the next three packet counts are 16-bit signed, holding -32768 to 32767.
  /// </summary>
  public short m_numSentPackets { set {
      libooklasuitePINVOKE.Reading_m_numSentPackets_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      short ret = libooklasuitePINVOKE.Reading_m_numSentPackets_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public short m_numReceivedPackets { set {
      libooklasuitePINVOKE.Reading_m_numReceivedPackets_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      short ret = libooklasuitePINVOKE.Reading_m_numReceivedPackets_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public short m_numDuplicatePackets { set {
      libooklasuitePINVOKE.Reading_m_numDuplicatePackets_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      short ret = libooklasuitePINVOKE.Reading_m_numDuplicatePackets_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public short m_maxPacketIdReceived { set {
      libooklasuitePINVOKE.Reading_m_maxPacketIdReceived_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      short ret = libooklasuitePINVOKE.Reading_m_maxPacketIdReceived_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public StageType m_stageType { set {
      // The enum is sent to native code as its int value.
      libooklasuitePINVOKE.Reading_m_stageType_set(swigCPtr, (int)value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      // A C# enum cast never checks its range, so a native value with no matching member, say 7,
      // comes back as (StageType)7 without error.
      StageType ret = (StageType)libooklasuitePINVOKE.Reading_m_stageType_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_jitter { set {
      libooklasuitePINVOKE.Reading_m_jitter_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_jitter_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public long m_numConnections { set {
      libooklasuitePINVOKE.Reading_m_numConnections_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      long ret = libooklasuitePINVOKE.Reading_m_numConnections_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public DynamicStopReading m_dynamicStop { set {
      libooklasuitePINVOKE.Reading_m_dynamicStop_set(swigCPtr, DynamicStopReading.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.Reading_m_dynamicStop_get(swigCPtr);
      // Same null rule as m_samples: a zero pointer gives null, otherwise a wrapper created with
      // the ownership flag false.
      DynamicStopReading ret = (cPtr == global::System.IntPtr.Zero) ? null : new DynamicStopReading(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public SWIGTYPE_p_std__dequeT_ThroughputStatistics_t m_throughputStats { set {
      libooklasuitePINVOKE.Reading_m_throughputStats_set(swigCPtr, SWIGTYPE_p_std__dequeT_ThroughputStatistics_t.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.Reading_m_throughputStats_get(swigCPtr);
      SWIGTYPE_p_std__dequeT_ThroughputStatistics_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_std__dequeT_ThroughputStatistics_t(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned 16-bit, holding 0 to 65535.
  /// </summary>
  public ushort m_numFailedConnections { set {
      libooklasuitePINVOKE.Reading_m_numFailedConnections_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      ushort ret = libooklasuitePINVOKE.Reading_m_numFailedConnections_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public Reading m_secondaryReading { set {
      libooklasuitePINVOKE.Reading_m_secondaryReading_set(swigCPtr, Reading.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.Reading_m_secondaryReading_get(swigCPtr);
      // Unlike the other object getters, this wrapper is created with cMemoryOwn true, so
      // disposing or finalizing it deletes the native object at the returned address.
      Reading ret = (cPtr == global::System.IntPtr.Zero) ? null : new Reading(cPtr, true);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  public BandwidthMeasureMethod m_measureMethod { set {
      libooklasuitePINVOKE.Reading_m_measureMethod_set(swigCPtr, (int)value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
    } get {
      BandwidthMeasureMethod ret = (BandwidthMeasureMethod)libooklasuitePINVOKE.Reading_m_measureMethod_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); 
      return ret;
    } 
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Reading obj) {
    // Lets callers pass null: it maps to a HandleRef with no wrapper and a zero address.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~Reading() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer is skipped.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks on this instance so a Dispose racing the finalizer or another thread can't delete the
    // same native object twice.
    lock(this) {
      // A zero handle means the object was already disposed, so repeated calls do nothing.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_Reading(swigCPtr);
        }
        // Zeroed even for non-owning wrappers, so later calls pass a null pointer instead of a
        // stale address.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

}

}
