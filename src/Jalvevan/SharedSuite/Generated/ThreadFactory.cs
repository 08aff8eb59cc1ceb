/*
 * Wraps a native thread factory that hands out locks, threads and semaphores. Every create call is
 * forwarded to native code, and any exception the native side recorded is rethrown in managed code
 * before the result is returned. The wrapper keeps two handles. Its own handle is freed in the
 * override of Dispose, and the base class's handle, built from an upcast of the same pointer, is
 * freed by the base Dispose afterwards.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ThreadFactory : IThreadFactory {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// This flag is separate from the base class flag, so each layer tracks whether it must delete
  /// its own handle.
  /// </summary>
  private bool swigCMemOwnDerived;

  internal ThreadFactory(global::System.IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.ThreadFactory_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public ThreadFactory() : this(libooklasuitePINVOKE.new_ThreadFactory(), true) {
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ThreadFactory obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_ThreadFactory(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base Dispose runs inside the same lock and after this layer's handle is zeroed. The
      // base handle was created as owning, so it is released even when this wrapper did not own
      // its pointer.
      base.Dispose(disposing);
    }
  }

  public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t createLock() {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t(libooklasuitePINVOKE.ThreadFactory_createLock(swigCPtr), true);
    // The check runs after the wrapper is built, so a native failure surfaces as a managed
    // exception instead of a returned value.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t createThread(SWIGTYPE_p_f_p_void__p_void runMethod, SWIGTYPE_p_void arg) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t(libooklasuitePINVOKE.ThreadFactory_createThread(swigCPtr, SWIGTYPE_p_f_p_void__p_void.getCPtr(runMethod), SWIGTYPE_p_void.getCPtr(arg)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ISemaphore createSemaphore(uint initialValue) {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.ThreadFactory_createSemaphore__SWIG_0(swigCPtr, initialValue);
    // A zero pointer becomes null; otherwise the semaphore wrapper is created as owning the
    // returned pointer.
    ISemaphore ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISemaphore(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ISemaphore createSemaphore() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.ThreadFactory_createSemaphore__SWIG_1(swigCPtr);
    ISemaphore ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISemaphore(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
