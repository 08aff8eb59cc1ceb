/*
 * Runs an IP lookup in native code and returns its result as an IpInfo. An instance is built
 * either from resolved addresses plus a server config and a socket factory, or from an existing
 * socket plus a factory and an sbyte rotN; lookup is then called on it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IpLookup : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IpLookup(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Each argument is passed by handle, and a null argument becomes a zero pointer through its
  /// getCPtr. A native exception raised during construction is rethrown after the chained
  /// constructor has stored the pointer.
  /// </summary>
  public IpLookup(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t addresses, ServerConfig serverConfig, ISocketFactory socketFactory) : this(libooklasuitePINVOKE.new_IpLookup__SWIG_0(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t.getCPtr(addresses), ServerConfig.getCPtr(serverConfig), ISocketFactory.getCPtr(socketFactory)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public IpLookup(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t socket, ISocketFactory socketFactory, sbyte rotN) : this(libooklasuitePINVOKE.new_IpLookup__SWIG_1(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t.getCPtr(socket), ISocketFactory.getCPtr(socketFactory), rotN), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(IpLookup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IpLookup() {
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
          libooklasuitePINVOKE.delete_IpLookup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IpInfo lookup() {
    // The result is wrapped with ownership, so the caller should dispose it to free the native
    // IpInfo promptly instead of waiting for the finalizer.
    IpInfo ret = new IpInfo(libooklasuitePINVOKE.IpLookup_lookup(swigCPtr), true);
    return ret;
  }

}

}
