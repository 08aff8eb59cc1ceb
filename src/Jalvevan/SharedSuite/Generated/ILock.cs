/*
 * Exposes a native lock object through lock_, unlock and trylock, each returning the bool that the
 * native call reports. There is no public constructor, so instances come only from internal code
 * that already holds a native pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ILock : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILock() {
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
          libooklasuitePINVOKE.delete_ILock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Virtual, but this class connects no native callbacks, so an override changes only calls made
  /// from C#.
  /// </summary>
  public virtual bool lock_() {
    bool ret = libooklasuitePINVOKE.ILock_lock_(swigCPtr);
    return ret;
  }

  public virtual bool unlock() {
    bool ret = libooklasuitePINVOKE.ILock_unlock(swigCPtr);
    return ret;
  }

  public virtual bool trylock() {
    bool ret = libooklasuitePINVOKE.ILock_trylock(swigCPtr);
    return ret;
  }

}

}
