/*
 * Wraps a native clock that reports wall-clock, monotonic and epoch time, timestamp text and a
 * monotonic clock type string. Each method calls through the instance's native pointer and
 * rethrows any exception the native call left pending. The two unit constants are read once from
 * native code when the type initializes. Dispose deletes the native clock only when this wrapper
 * owns it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ISystemClock : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISystemClock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISystemClock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISystemClock() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ISystemClock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Static readonly, so the native getter runs once during type initialization and the value stays
  /// fixed for the life of the process.
  /// </summary>
  public static readonly long kOneSecondInMicros = libooklasuitePINVOKE.ISystemClock_kOneSecondInMicros_get();
  public static readonly long kOneMillisecondInMicros = libooklasuitePINVOKE.ISystemClock_kOneMillisecondInMicros_get();

  /// <summary>
  /// Returns the native value as a long with no conversion in managed code.
  /// </summary>
  public virtual long getCurrentTimeMicroSeconds() {
    long ret = libooklasuitePINVOKE.ISystemClock_getCurrentTimeMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// includeMilliSecs is passed straight to native code. The overload without it uses a separate
  /// entry point, so the native side chooses the default.
  /// </summary>
  public virtual string getCurrentTimeStamp(bool includeMilliSecs) {
    string ret = libooklasuitePINVOKE.ISystemClock_getCurrentTimeStamp__SWIG_0(swigCPtr, includeMilliSecs);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getCurrentTimeStamp() {
    string ret = libooklasuitePINVOKE.ISystemClock_getCurrentTimeStamp__SWIG_1(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long getMonotonicMicroSeconds() {
    long ret = libooklasuitePINVOKE.ISystemClock_getMonotonicMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long getEpochTime() {
    long ret = libooklasuitePINVOKE.ISystemClock_getEpochTime(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getMonotonicClockType() {
    string ret = libooklasuitePINVOKE.ISystemClock_getMonotonicClockType(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
