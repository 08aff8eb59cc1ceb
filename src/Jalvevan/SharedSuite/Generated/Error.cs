/*
 * Wraps a native error value made of an integer code and a text description. C# code can build
 * one, take one from the current errno or from a given code, and send it to the native warn or log
 * output with a prefix. Calls that carry strings check for an exception left pending by the native
 * layer and rethrow it in C#.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Error : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Error(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing a string can leave a native exception pending; it is rethrown here, after the chained
  /// constructor has already stored the native pointer.
  /// </summary>
  public Error(int code, string description) : this(libooklasuitePINVOKE.new_Error__SWIG_0(code, description), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public Error(int code) : this(libooklasuitePINVOKE.new_Error__SWIG_1(code), true) {
  }

  public Error() : this(libooklasuitePINVOKE.new_Error__SWIG_2(), true) {
  }

  internal static HandleRef getCPtr(Error obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Error() {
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
          libooklasuitePINVOKE.delete_Error(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Both fromErrno overloads wrap the returned pointer with ownership, so the caller's Error
  /// deletes the native object when disposed; this overload passes no code.
  /// </summary>
  public static Error fromErrno() {
    Error ret = new Error(libooklasuitePINVOKE.Error_fromErrno__SWIG_0(), true);
    return ret;
  }

  public static Error fromErrno(int errorCode) {
    Error ret = new Error(libooklasuitePINVOKE.Error_fromErrno__SWIG_1(errorCode), true);
    return ret;
  }

  /// <summary>
  /// warn and log differ only in the native entry point they call, and each rethrows a pending
  /// native exception after the call.
  /// </summary>
  public void warn(string prefix) {
    libooklasuitePINVOKE.Error_warn(swigCPtr, prefix);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void log(string prefix) {
    libooklasuitePINVOKE.Error_log(swigCPtr, prefix);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public int m_code {
    set {
      libooklasuitePINVOKE.Error_m_code_set(swigCPtr, value);
    } 
    get {
      int ret = libooklasuitePINVOKE.Error_m_code_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Setting and getting the description both cross the native boundary as strings and may raise a
  /// pending native exception.
  /// </summary>
  public string m_description {
    set {
      libooklasuitePINVOKE.Error_m_description_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.Error_m_description_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
