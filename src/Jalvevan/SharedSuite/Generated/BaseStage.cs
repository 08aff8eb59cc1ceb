/*
 * Wraps a native stage object behind a handle: cancel and complete forward to the native layer,
 * and Dispose releases the native object once, and only when this wrapper owns it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class BaseStage : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BaseStage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BaseStage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BaseStage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked and idempotent: the handle is zeroed after the first call, so later calls, including
  /// the finalizer after an explicit Dispose, do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_BaseStage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void cancel() {
    libooklasuitePINVOKE.BaseStage_cancel(swigCPtr);
  }

  public virtual void complete() {
    libooklasuitePINVOKE.BaseStage_complete(swigCPtr);
  }

}
}
