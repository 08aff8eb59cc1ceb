/*
 * Wraps a native factory for locks, threads and semaphores. Locks and threads come back as owning
 * wrappers around native shared pointers. Semaphores come back as owning ISemaphore objects, or
 * null when the native side returns a zero pointer. Every create method rethrows any exception the
 * native call left pending.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IThreadFactory : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IThreadFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IThreadFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IThreadFactory() {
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
          libooklasuitePINVOKE.delete_IThreadFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t createLock() {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t(libooklasuitePINVOKE.IThreadFactory_createLock(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// runMethod and arg are both passed as raw native pointers. A null wrapper for either becomes a
  /// zero pointer through getCPtr.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t createThread(SWIGTYPE_p_f_p_void__p_void runMethod, SWIGTYPE_p_void arg) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t(libooklasuitePINVOKE.IThreadFactory_createThread__SWIG_0(swigCPtr, SWIGTYPE_p_f_p_void__p_void.getCPtr(runMethod), SWIGTYPE_p_void.getCPtr(arg)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without arg. It calls a separate native entry point, so no argument pointer is sent.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t createThread(SWIGTYPE_p_f_p_void__p_void runMethod) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t(libooklasuitePINVOKE.IThreadFactory_createThread__SWIG_1(swigCPtr, SWIGTYPE_p_f_p_void__p_void.getCPtr(runMethod)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISemaphore createSemaphore(uint initialValue) {
    // Unlike the lock and thread methods, a zero pointer becomes null instead of being wrapped, so
    // callers must check the result.
    IntPtr cPtr = libooklasuitePINVOKE.IThreadFactory_createSemaphore__SWIG_0(swigCPtr, initialValue);
    ISemaphore ret = (cPtr == IntPtr.Zero) ? null : new ISemaphore(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without initialValue leaves the starting count to the native side.
  /// </summary>
  public virtual ISemaphore createSemaphore() {
    IntPtr cPtr = libooklasuitePINVOKE.IThreadFactory_createSemaphore__SWIG_1(swigCPtr);
    ISemaphore ret = (cPtr == IntPtr.Zero) ? null : new ISemaphore(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
