/*
 * Wraps a native object built from a seed string and returns its text through getString. The
 * wrapper keeps a handle and an ownership flag; Dispose or the finalizer deletes the native object
 * only when owned, then zeroes the handle. After each native call, a pending native exception is
 * rethrown as a managed one.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A string derived from a seed by native code. The same seed always gives the same string.
/// </summary>
public class RandomString : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RandomString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public RandomString(string seed) : this(libooklasuitePINVOKE.new_RandomString(seed), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(RandomString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RandomString() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization stops the finalizer from running Dispose(false) after an explicit
    // Dispose.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_RandomString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string getString() {
    string ret = libooklasuitePINVOKE.RandomString_getString(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
