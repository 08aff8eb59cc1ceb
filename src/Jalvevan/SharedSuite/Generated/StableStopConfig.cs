/*
 * Wraps a native StableStopConfig pointer in a HandleRef and frees the native object through
 * libooklasuitePINVOKE.delete_StableStopConfig when this wrapper owns it, from either Dispose or
 * the finalizer; getCPtr is how other wrappers pass it to native calls.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The stop settings of the dynamic algorithm as one native object. Only handed around here.
/// </summary>
public class StableStopConfig : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StableStopConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StableStopConfig obj) {
    // A null wrapper passes a zero pointer to native code instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StableStopConfig() {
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
          libooklasuitePINVOKE.delete_StableStopConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}
}
