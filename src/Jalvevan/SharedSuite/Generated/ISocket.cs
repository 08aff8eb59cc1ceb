/*
 * Wraps a native socket object in a managed class that holds its native pointer and an ownership
 * flag. Each method forwards that pointer and its arguments to a static P/Invoke entry point. The
 * native result comes back either directly or inside a wrapper that owns it. The nested
 * InterfaceInfo class uses the same pattern for a native record with three string fields. Disposal
 * runs either explicitly or from the finalizer. It deletes the native object only when this
 * wrapper owns it, then zeroes the pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ISocket : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. Because it is a HandleRef, the wrapper stays
  /// reachable until a native call that receives it returns, so the finalizer cannot delete the
  /// object in the middle of that call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is protected, so derived wrappers can
  /// read or clear it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only interop code builds wrappers from raw pointers. cMemoryOwn decides whether
  /// Dispose will later call the native delete.
  /// </summary>
  internal ISocket(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero native pointer, so passing null to a native call hands it a null
  /// pointer instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(ISocket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path. It runs Dispose(false) so that an owned native socket is still deleted when
  /// the caller never disposed it.
  /// </summary>
  ~ISocket() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit dispose stops the finalizer thread from running
    // Dispose a second time.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock orders an explicit Dispose against the finalizer or against another thread
    // disposing at the same time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a repeated call cannot delete the
          // same object twice.
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ISocket(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose a no-op. Methods called after this point pass
        // a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual string getHost() {
    string ret = libooklasuitePINVOKE.ISocket_getHost(swigCPtr);
    return ret;
  }

  public virtual int getPort() {
    int ret = libooklasuitePINVOKE.ISocket_getPort(swigCPtr);
    return ret;
  }

  public virtual bool isInitialized() {
    bool ret = libooklasuitePINVOKE.ISocket_isInitialized(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The result wrapper is created with ownership true, so disposing it deletes the native result
  /// object.
  /// </summary>
  public virtual SWIGTYPE_p_Ralretix__OpResultT_int_t open() {
    SWIGTYPE_p_Ralretix__OpResultT_int_t ret = new SWIGTYPE_p_Ralretix__OpResultT_int_t(libooklasuitePINVOKE.ISocket_open(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Each read overload maps to its own native entry point. The shorter overloads omit the trailing
  /// flags and leave their values to the native side. buffer is passed as a raw pointer together
  /// with nbyte, so it must stay valid for that many bytes during the call.
  /// </summary>
  public virtual SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t read(SWIGTYPE_p_void buffer, uint nbyte, bool ignoreTimeoutErrors, bool discardAllowed) {
    SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t ret = new SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(libooklasuitePINVOKE.ISocket_read__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(buffer), nbyte, ignoreTimeoutErrors, discardAllowed), true);
    return ret;
  }

  public virtual SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t read(SWIGTYPE_p_void buffer, uint nbyte, bool ignoreTimeoutErrors) {
    SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t ret = new SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(libooklasuitePINVOKE.ISocket_read__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(buffer), nbyte, ignoreTimeoutErrors), true);
    return ret;
  }

  public virtual SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t read(SWIGTYPE_p_void buffer, uint nbyte) {
    SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t ret = new SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(libooklasuitePINVOKE.ISocket_read__SWIG_2(swigCPtr, SWIGTYPE_p_void.getCPtr(buffer), nbyte), true);
    return ret;
  }

  /// <summary>
  /// The pointer-based write overloads mirror read: the same raw buffer rules apply, and none of
  /// them checks for a pending native exception after the call.
  /// </summary>
  public virtual SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t write(SWIGTYPE_p_void buffer, uint length, bool ignoreTimeoutErrors, bool moreIsComing) {
    SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t ret = new SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(libooklasuitePINVOKE.ISocket_write__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(buffer), length, ignoreTimeoutErrors, moreIsComing), true);
    return ret;
  }

  public virtual SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t write(SWIGTYPE_p_void buffer, uint length, bool ignoreTimeoutErrors) {
    SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t ret = new SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(libooklasuitePINVOKE.ISocket_write__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(buffer), length, ignoreTimeoutErrors), true);
    return ret;
  }

  public virtual SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t write(SWIGTYPE_p_void buffer, uint length) {
    SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t ret = new SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(libooklasuitePINVOKE.ISocket_write__SWIG_2(swigCPtr, SWIGTYPE_p_void.getCPtr(buffer), length), true);
    return ret;
  }

  /// <summary>
  /// The string overloads let interop marshal str to native code. Unlike the pointer overloads,
  /// they check for a native exception recorded during the call and rethrow it here.
  /// </summary>
  public virtual SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t write(string str, bool ignoreTimeoutErrors) {
    SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t ret = new SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(libooklasuitePINVOKE.ISocket_write__SWIG_3(swigCPtr, str, ignoreTimeoutErrors), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t write(string str) {
    SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t ret = new SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(libooklasuitePINVOKE.ISocket_write__SWIG_4(swigCPtr, str), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new InterfaceInfo that owns the native record returned by the call, so the caller
  /// should dispose it.
  /// </summary>
  public virtual ISocket.InterfaceInfo interfaceInfo() {
    ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.ISocket_interfaceInfo(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// A null config becomes a zero pointer through getCPtr. Any exception the native side records is
  /// rethrown after the call.
  /// </summary>
  public virtual void setLocalInterfaceConfig(SWIGTYPE_p_InterfaceBindConfig config) {
    libooklasuitePINVOKE.ISocket_setLocalInterfaceConfig(swigCPtr, SWIGTYPE_p_InterfaceBindConfig.getCPtr(config));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setTransferFlags(byte flags) {
    libooklasuitePINVOKE.ISocket_setTransferFlags(swigCPtr, flags);
  }

  /// <summary>
  /// close only forwards to native code and leaves the wrapper's pointer and ownership unchanged,
  /// so Dispose is still needed to free an owned socket.
  /// </summary>
  public virtual void close() {
    libooklasuitePINVOKE.ISocket_close(swigCPtr);
  }

  /// <summary>
  /// Managed view of a native record with the string fields m_ip, m_interface and m_macaddr. It
  /// uses the same owned-pointer and dispose pattern as the enclosing class.
  /// </summary>
  public class InterfaceInfo : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal InterfaceInfo(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// The public constructor allocates a new native record and always takes ownership of it.
    /// </summary>
    public InterfaceInfo() : this(libooklasuitePINVOKE.new_ISocket_InterfaceInfo(), true) {
    }

    internal static HandleRef getCPtr(ISocket.InterfaceInfo obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~InterfaceInfo() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // Same locked, delete-once sequence as the outer class: clear ownership, delete, then zero
      // the handle.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libooklasuitePINVOKE.delete_ISocket_InterfaceInfo(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each property reads or writes the native field on every access, with no managed caching. A
    /// native exception raised by the setter or the getter is rethrown right after the call.
    /// </summary>
    public string m_ip {
      set {
        libooklasuitePINVOKE.ISocket_InterfaceInfo_m_ip_set(swigCPtr, value);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libooklasuitePINVOKE.ISocket_InterfaceInfo_m_ip_get(swigCPtr);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string m_interface {
      set {
        libooklasuitePINVOKE.ISocket_InterfaceInfo_m_interface_set(swigCPtr, value);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libooklasuitePINVOKE.ISocket_InterfaceInfo_m_interface_get(swigCPtr);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string m_macaddr {
      set {
        libooklasuitePINVOKE.ISocket_InterfaceInfo_m_macaddr_set(swigCPtr, value);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libooklasuitePINVOKE.ISocket_InterfaceInfo_m_macaddr_get(swigCPtr);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }
}
}
