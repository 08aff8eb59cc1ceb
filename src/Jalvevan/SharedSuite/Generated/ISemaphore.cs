/*
 * Exposes a native semaphore. wait and signal call through to native code, value returns the
 * native count, and each call rethrows an exception left pending by the native layer. There is no
 * public constructor, so only internal code can wrap a pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ISemaphore : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Private here, unlike the protected ownership flag in most of the other wrappers, so subclasses
  /// cannot change ownership.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ISemaphore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISemaphore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISemaphore() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ISemaphore(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Virtual, but not connected to native callbacks, so an override is seen only by C# callers.
  /// </summary>
  public virtual void wait() {
    libooklasuitePINVOKE.ISemaphore_wait(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void signal() {
    libooklasuitePINVOKE.ISemaphore_signal(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int value() {
    int ret = libooklasuitePINVOKE.ISemaphore_value(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
