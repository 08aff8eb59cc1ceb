/*
 * Wraps a native record that holds bytes transferred, elapsed time, a thread id, a bandwidth
 * figure and a thread count. Every property getter and setter calls into native code on each
 * access. No managed copy is kept, so written values are seen by any other holder of the same
 * native record. The five-argument constructor passes the fields in declaration order, and the
 * empty one calls a separate native constructor; both make this wrapper the owner that frees the
 * record on Dispose.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ThroughputStatistics : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// This constructor is used when a pointer comes from elsewhere; passing false leaves freeing the
  /// record to its owner.
  /// </summary>
  internal ThroughputStatistics(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public ThroughputStatistics(long totalTransferred, long totalElapsed, long threadId, long bandwidth, byte numThreads) : this(libooklasuitePINVOKE.new_ThroughputStatistics__SWIG_0(totalTransferred, totalElapsed, threadId, bandwidth, numThreads), true) {
  }

  public ThroughputStatistics() : this(libooklasuitePINVOKE.new_ThroughputStatistics__SWIG_1(), true) {
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ThroughputStatistics obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThroughputStatistics() {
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
          libooklasuitePINVOKE.delete_ThroughputStatistics(swigCPtr);
        }
        // Zeroing the handle after deletion means any property access afterwards passes a zero
        // pointer to native code.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public long m_totalTransferred {
    set {
      libooklasuitePINVOKE.ThroughputStatistics_m_totalTransferred_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.ThroughputStatistics_m_totalTransferred_get(swigCPtr);
      return ret;
    } 
  }

  public long m_totalElapsed {
    set {
      libooklasuitePINVOKE.ThroughputStatistics_m_totalElapsed_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.ThroughputStatistics_m_totalElapsed_get(swigCPtr);
      return ret;
    } 
  }

  public long m_threadId {
    set {
      libooklasuitePINVOKE.ThroughputStatistics_m_threadId_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.ThroughputStatistics_m_threadId_get(swigCPtr);
      return ret;
    } 
  }

  public long m_bandwidth {
    set {
      libooklasuitePINVOKE.ThroughputStatistics_m_bandwidth_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.ThroughputStatistics_m_bandwidth_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored as a byte, so the thread count ranges from 0 to 255.
  /// </summary>
  public byte m_numThreads {
    set {
      libooklasuitePINVOKE.ThroughputStatistics_m_numThreads_set(swigCPtr, value);
    } 
    get {
      byte ret = libooklasuitePINVOKE.ThroughputStatistics_m_numThreads_get(swigCPtr);
      return ret;
    } 
  }
}

}
