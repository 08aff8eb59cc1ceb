/*
 * Wraps a native system clock that derives from SystemClockBase. The derived and base wrappers
 * each hold their own pointer to the same native object, and getEpochTime is forwarded to native
 * code with any pending native exception rethrown.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class SystemClock : SystemClockBase {
  private HandleRef swigCPtr;
  private Boolean swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer converted to its own type with ownership set to true, while
  /// cMemoryOwn only governs deletion through this class's handle.
  /// </summary>
  internal SystemClock(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SystemClock_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SystemClock() : this(libooklasuitePINVOKE.new_SystemClock(), true) {
  }

  internal static HandleRef getCPtr(SystemClock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_SystemClock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This level's handle is released first, and then the base cleans up its own handle.
      base.Dispose(disposing);
    }
  }

  public override long getEpochTime() {
    long ret = libooklasuitePINVOKE.SystemClock_getEpochTime(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
