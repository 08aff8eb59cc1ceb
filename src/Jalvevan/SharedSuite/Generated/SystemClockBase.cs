/*
 * Wraps a native clock base. Queries for current time, monotonic time, timestamps and clock type
 * are forwarded to native code, and any exception the native side left pending is rethrown. The
 * class layers over ISystemClock the same way SystemClock layers over it: each level keeps its own
 * pointer, converted to that level's type, along with its own ownership flag. Disposal runs from
 * the most derived level down, and each level frees only the pointer it owns before calling its
 * base.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class SystemClockBase : ISystemClock {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether this level deletes the object through its own handle. It is cleared before
  /// deletion, so deletion happens at most once.
  /// </summary>
  private Boolean swigCMemOwnDerived;

  /// <summary>
  /// The base always receives ownership of its converted pointer, whatever cMemoryOwn says.
  /// </summary>
  internal SystemClockBase(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SystemClockBase_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SystemClockBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_SystemClockBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each read of these static properties calls native code, and nothing is cached on the managed
  /// side.
  /// </summary>
  public static string kClockMonotonic {
    get {
      string ret = libooklasuitePINVOKE.SystemClockBase_kClockMonotonic_get();
      return ret;
    } 
  }

  public static string kClockTimeOfDay {
    get {
      string ret = libooklasuitePINVOKE.SystemClockBase_kClockTimeOfDay_get();
      return ret;
    } 
  }

  public override long getCurrentTimeMicroSeconds() {
    long ret = libooklasuitePINVOKE.SystemClockBase_getCurrentTimeMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads map to separate native entry points. The parameterless one passes no
  /// includeMilliSecs value, so its behaviour is decided natively.
  /// </summary>
  public override string getCurrentTimeStamp(bool includeMilliSecs) {
    string ret = libooklasuitePINVOKE.SystemClockBase_getCurrentTimeStamp__SWIG_0(swigCPtr, includeMilliSecs);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getCurrentTimeStamp() {
    string ret = libooklasuitePINVOKE.SystemClockBase_getCurrentTimeStamp__SWIG_1(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long getMonotonicMicroSeconds() {
    long ret = libooklasuitePINVOKE.SystemClockBase_getMonotonicMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getMonotonicClockType() {
    string ret = libooklasuitePINVOKE.SystemClockBase_getMonotonicClockType(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
