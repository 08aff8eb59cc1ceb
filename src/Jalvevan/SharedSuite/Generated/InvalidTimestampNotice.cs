/*
 * Carries the details of a rejected timestamp: the previous and new timestamp values, the clock
 * type in use, and a monotonic type name. Each property reads or writes the native field on every
 * access. IProgressListener hands these to invalidTimestamp as non-owning wrappers, while one made
 * with the public constructor owns and frees its native object.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class InvalidTimestampNotice : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal InvalidTimestampNotice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public InvalidTimestampNotice() : this(libooklasuitePINVOKE.new_InvalidTimestampNotice(), true) {
  }

  internal static HandleRef getCPtr(InvalidTimestampNotice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidTimestampNotice() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_InvalidTimestampNotice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Timestamps pass through as 64-bit longs, with no unit conversion here.
  /// </summary>
  public long m_prevTs {
    set {
      libooklasuitePINVOKE.InvalidTimestampNotice_m_prevTs_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.InvalidTimestampNotice_m_prevTs_get(swigCPtr);
      return ret;
    } 
  }

  public long m_newTs {
    set {
      libooklasuitePINVOKE.InvalidTimestampNotice_m_newTs_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.InvalidTimestampNotice_m_newTs_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses the boundary as an int, and the getter casts whatever integer the native
  /// field holds, so a value with no named member still comes back without error.
  /// </summary>
  public ThroughputClockType m_clockType {
    set {
      libooklasuitePINVOKE.InvalidTimestampNotice_m_clockType_set(swigCPtr, (int)value);
    } 
    get {
      ThroughputClockType ret = (ThroughputClockType)libooklasuitePINVOKE.InvalidTimestampNotice_m_clockType_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Only this string member checks for a pending native exception after each access.
  /// </summary>
  public string m_monotonicType {
    set {
      libooklasuitePINVOKE.InvalidTimestampNotice_m_monotonicType_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.InvalidTimestampNotice_m_monotonicType_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
