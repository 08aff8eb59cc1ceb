/*
 * Wraps a native thread created from a native function pointer and an opaque argument pointer.
 * join forwards to native code and wraps the pointer it returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class Thread : IThread {
  private HandleRef swigCPtr;

  /// <summary>
  /// Unlike the clock classes, this class passes cMemoryOwn to the base and shares the base's
  /// ownership flag instead of keeping its own.
  /// </summary>
  internal Thread(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.Thread_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Thread(SWIGTYPE_p_f_p_void__p_void runMethod, SWIGTYPE_p_void arg) : this(libooklasuitePINVOKE.new_Thread(SWIGTYPE_p_f_p_void__p_void.getCPtr(runMethod), SWIGTYPE_p_void.getCPtr(arg)), true) {
  }

  internal static HandleRef getCPtr(Thread obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared flag before deleting stops base.Dispose from deleting the same
        // object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Thread(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override SWIGTYPE_p_void join() {
    IntPtr cPtr = libooklasuitePINVOKE.Thread_join(swigCPtr);
    // A zero result becomes null. Otherwise the new wrapper does not own the pointer, so disposing
    // it frees nothing.
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

}

}
