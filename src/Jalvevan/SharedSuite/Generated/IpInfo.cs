/*
 * Holds the result of an IP lookup: the local interface details in m_internal and the external
 * address as a string in m_external. IpLookup.lookup returns an owning instance, while listeners
 * receive non-owning ones.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IpInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IpInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IpInfo() : this(libooklasuitePINVOKE.new_IpInfo(), true) {
  }

  internal static HandleRef getCPtr(IpInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IpInfo() {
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
          libooklasuitePINVOKE.delete_IpInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ISocket.InterfaceInfo m_internal {
    set {
      // getCPtr turns a null value into a zero handle.
      libooklasuitePINVOKE.IpInfo_m_internal_set(swigCPtr, ISocket.InterfaceInfo.getCPtr(value));
    } 
    get {
      // The returned InterfaceInfo does not own its native memory, so disposing it frees nothing;
      // a zero pointer becomes null.
      IntPtr cPtr = libooklasuitePINVOKE.IpInfo_m_internal_get(swigCPtr);
      ISocket.InterfaceInfo ret = (cPtr == IntPtr.Zero) ? null : new ISocket.InterfaceInfo(cPtr, false);
      return ret;
    } 
  }

  public string m_external {
    set {
      libooklasuitePINVOKE.IpInfo_m_external_set(swigCPtr, value);
      // Both accessors rethrow an exception that the native string handling left pending.
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.IpInfo_m_external_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
