/*
 * Wraps a native counting semaphore: wait, signal and value each forward to native code and
 * rethrow any pending native exception. The base type receives the pointer from
 * Semaphore_SWIGSmartPtrUpcast with ownership true, while this class tracks its own pointer and
 * ownership flag.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Semaphore : ISemaphore {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Tracks ownership of this class's pointer apart from the base's; Dispose clears it before
  /// deleting.
  /// </summary>
  private bool swigCMemOwnDerived;

  internal Semaphore(global::System.IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.Semaphore_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// The new native semaphore starts at initialValue and is owned by this wrapper.
  /// </summary>
  public Semaphore(uint initialValue) : this(libooklasuitePINVOKE.new_Semaphore(initialValue), true) {
  }

  internal static new global::System.Runtime.InteropServices.HandleRef getCPtr(Semaphore obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_Semaphore(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    // Called inside the lock after this class's pointer has been released, so the base then
    // releases its own pointer.
    base.Dispose(disposing);
    }
  }

  public override void wait() {
    libooklasuitePINVOKE.Semaphore_wait(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void signal() {
    libooklasuitePINVOKE.Semaphore_signal(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int value() {
    int ret = libooklasuitePINVOKE.Semaphore_value(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
