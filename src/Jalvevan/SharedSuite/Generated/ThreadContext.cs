/*
 * Wraps a native thread context that pairs an argument pointer with a run-method function pointer
 * and a return-value slot. Each of these is exposed as a property that reads or writes the native
 * memory directly. The public constructor allocates the native object and takes ownership of it.
 * Dispose, or the finalizer if Dispose is never called, frees the object once and then zeroes the
 * handle. Values returned by the getters are non-owning wrappers, so they refer to memory that
 * this object manages.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ThreadContext : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot finalize
  /// the wrapper while a native call that uses the pointer is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ThreadContext(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public ThreadContext(SWIGTYPE_p_void m_args, SWIGTYPE_p_f_p_void__p_void m_runMethod) : this(libooklasuitePINVOKE.new_ThreadContext(SWIGTYPE_p_void.getCPtr(m_args), SWIGTYPE_p_f_p_void__p_void.getCPtr(m_runMethod)), true) {
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ThreadContext obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThreadContext() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a second Dispose, or the finalizer running
          // after Dispose, cannot free the native object twice.
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ThreadContext(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_void m_args {
    set {
      libooklasuitePINVOKE.ThreadContext_m_args_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.ThreadContext_m_args_get(swigCPtr);
      SWIGTYPE_p_void ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_f_p_void__p_void m_runMethod {
    set {
      libooklasuitePINVOKE.ThreadContext_m_runMethod_set(swigCPtr, SWIGTYPE_p_f_p_void__p_void.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.ThreadContext_m_runMethod_get(swigCPtr);
      SWIGTYPE_p_f_p_void__p_void ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void__p_void(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_void m_retval {
    set {
      libooklasuitePINVOKE.ThreadContext_m_retval_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.ThreadContext_m_retval_get(swigCPtr);
      SWIGTYPE_p_void ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      return ret;
    } 
  }
}

}
