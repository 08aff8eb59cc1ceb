/*
 * Wraps a native factory that builds sockets, a name resolver and interface descriptions. Each
 * create method forwards its arguments through the factory's native pointer and wraps the returned
 * shared pointer or record in an owning managed object. It then rethrows any exception the native
 * call left pending. Dispose deletes the native factory only if this wrapper owns it, using the
 * same locked sequence as the socket wrapper.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ISocketFactory : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Private, unlike the socket wrapper's protected flag, so derived classes cannot read or change
  /// who owns the native factory.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ISocketFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISocketFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISocketFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps the ownership check, the native delete and the handle reset together as one
    // step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ISocketFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Builds a socket from addresses that are already resolved; a null ips becomes a zero pointer
  /// through getCPtr. port, networkTimeout and the two buffer sizes are passed through unchanged.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createSocket(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t ips, ushort port, byte networkTimeout, int sendBufferSize, int recvBufferSize) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.ISocketFactory_createSocket__SWIG_0(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t.getCPtr(ips), port, networkTimeout, sendBufferSize, recvBufferSize), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UDP variant that takes only the addresses and the port and has its own native entry point.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createUdpSocket(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t ips, ushort port) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.ISocketFactory_createUdpSocket(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t.getCPtr(ips), port), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an existing descriptor fd instead of addresses, through a native entry point separate
  /// from the address overload.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createSocket(int fd) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.ISocketFactory_createSocket__SWIG_1(swigCPtr, fd), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning wrapper around a native shared pointer to a name resolver.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t createNameResolver() {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t(libooklasuitePINVOKE.ISocketFactory_createNameResolver(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads differ only in whether a port is passed. The returned InterfaceInfo is owned
  /// by the caller.
  /// </summary>
  public virtual ISocket.InterfaceInfo createInterfaceInfoForHost(string host, ushort port) {
    ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.ISocketFactory_createInterfaceInfoForHost__SWIG_0(swigCPtr, host, port), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISocket.InterfaceInfo createInterfaceInfoForHost(string host) {
    ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.ISocketFactory_createInterfaceInfoForHost__SWIG_1(swigCPtr, host), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
