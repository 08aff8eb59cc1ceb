/*
 * Wraps a native thread handle whose only operation is join, which forwards to the native thread
 * and returns its result pointer. Disposal deletes the native thread object only when this wrapper
 * owns it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IThread : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IThread(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IThread obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IThread() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_IThread(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual SWIGTYPE_p_void join() {
    IntPtr cPtr = libooklasuitePINVOKE.IThread_join(swigCPtr);
    // A zero result yields null. Any other pointer is wrapped without ownership, so disposing the
    // returned wrapper never frees the memory it points to.
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

}
}
