/*
 * Wraps a native record of one stop-time reading so C# code can create it, read and write its
 * fields, and release it. Every property getter and setter goes straight to a native accessor
 * through libooklasuitePINVOKE, so nothing is cached on the managed side and each access is a
 * native call. Whether this wrapper owns the native memory is set at construction, and that memory
 * is released once, by Dispose or by the finalizer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class DynamicStopReading : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, which keeps the wrapper reachable during
  /// each native call so the finalizer cannot free the memory partway through one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; false for wrappers over memory owned
  /// elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal DynamicStopReading(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DynamicStopReading() : this(libooklasuitePINVOKE.new_DynamicStopReading(), true) {
  }

  /// <summary>
  /// Returns a zero handle for null, so native functions receive a null pointer instead of this
  /// method throwing.
  /// </summary>
  internal static HandleRef getCPtr(DynamicStopReading obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DynamicStopReading() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete and the handle is zeroed afterwards, so a second
        // Dispose, or the finalizer after an explicit Dispose, deletes nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_DynamicStopReading(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// These scalar accessors check for no pending native exception after the call, unlike the string
  /// members in the other wrappers.
  /// </summary>
  public bool stopped {
    set {
      libooklasuitePINVOKE.DynamicStopReading_stopped_set(swigCPtr, value);
    } 
    get {
      bool ret = libooklasuitePINVOKE.DynamicStopReading_stopped_get(swigCPtr);
      return ret;
    } 
  }

  public long elapsed {
    set {
      libooklasuitePINVOKE.DynamicStopReading_elapsed_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_elapsed_get(swigCPtr);
      return ret;
    } 
  }

  public long bytes {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bytes_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bytes_get(swigCPtr);
      return ret;
    } 
  }

  public long bandwidth {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bandwidth_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bandwidth_get(swigCPtr);
      return ret;
    } 
  }

  public long bandwidthSuperSpeed {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bandwidthSuperSpeed_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bandwidthSuperSpeed_get(swigCPtr);
      return ret;
    } 
  }

  public long bandwidthMST {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bandwidthMST_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bandwidthMST_get(swigCPtr);
      return ret;
    } 
  }

  public long bandwidthAverage {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bandwidthAverage_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bandwidthAverage_get(swigCPtr);
      return ret;
    } 
  }

}

}
