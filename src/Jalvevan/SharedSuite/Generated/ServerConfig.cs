/*
 * Wraps a native server configuration whose fields are read and written through
 * libooklasuitePINVOKE with no managed copy. The constructor that takes strings and the string
 * properties check for a pending native exception after each call, while the numeric, bool and
 * enum properties do not. Dispose or the finalizer deletes the native object at most once, and
 * only when this wrapper owns it, then zeroes the handle.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ServerConfig : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Protected rather than private, so derived classes can read or change ownership; Dispose clears
  /// it before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal ServerConfig(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public ServerConfig() : this(libooklasuitePINVOKE.new_ServerConfig__SWIG_0(), true) {
  }

  /// <summary>
  /// Checked after the native constructor returns; if it throws, the wrapper is left holding
  /// whatever pointer the native call returned.
  /// </summary>
  public ServerConfig(string url, string host, ushort port) : this(libooklasuitePINVOKE.new_ServerConfig__SWIG_1(url, host, port), true) {
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int value of each member is what crosses to native code through m_resolveEndpointMode.
  /// </summary>
  public enum EndpointSelectMode {
    Select_FirstAddress = 0,
    Select_FirstAddressReachable = 1
  }
    /// <summary>
    /// These accessors forward without checking for a pending native exception.
    /// </summary>
    public bool m_resolveEndpointDisableAAAA {
        set {
            libooklasuitePINVOKE.ServerConfig_m_resolveEndpointDisableAAAA_set(swigCPtr, value);
        }
        get {
            bool ret = libooklasuitePINVOKE.ServerConfig_m_resolveEndpointDisableAAAA_get(swigCPtr);
            return ret;
        }
    }

    /// <summary>
    /// A byte, so the range is 0 to 255; the unit is not shown here.
    /// </summary>
    public byte m_resolveEndpointConnectTimeout {
        set {
            libooklasuitePINVOKE.ServerConfig_m_resolveEndpointConnectTimeout_set(swigCPtr, value);
        }
        get {
            byte ret = libooklasuitePINVOKE.ServerConfig_m_resolveEndpointConnectTimeout_get(swigCPtr);
            return ret;
        }
    }

    public byte m_resolveEndpointMaxConnectCount {
        set {
            libooklasuitePINVOKE.ServerConfig_m_resolveEndpointMaxConnectCount_set(swigCPtr, value);
        }
        get {
            byte ret = libooklasuitePINVOKE.ServerConfig_m_resolveEndpointMaxConnectCount_get(swigCPtr);
            return ret;
        }
    }

    /// <summary>
    /// Unsigned 16-bit, matching the TCP/UDP port range 0 to 65535.
    /// </summary>
    public ushort m_port {
        set {
            libooklasuitePINVOKE.ServerConfig_m_port_set(swigCPtr, value);
        }
        get {
            ushort ret = libooklasuitePINVOKE.ServerConfig_m_port_get(swigCPtr);
            return ret;
        }
    }

    public ServerConfig.EndpointSelectMode m_resolveEndpointMode {
        set {
            libooklasuitePINVOKE.ServerConfig_m_resolveEndpointMode_set(swigCPtr, (int)value);
        }
        get {
            // The int returned by native code is cast without a range check, so 2 would come back
            // as (EndpointSelectMode)2 with no matching member.
            ServerConfig.EndpointSelectMode ret = (ServerConfig.EndpointSelectMode)libooklasuitePINVOKE.ServerConfig_m_resolveEndpointMode_get(swigCPtr);
            return ret;
        }
    }

    public int m_id {
    set {
      libooklasuitePINVOKE.ServerConfig_m_id_set(swigCPtr, value);
    } 
    get {
      int ret = libooklasuitePINVOKE.ServerConfig_m_id_get(swigCPtr);
      return ret;
    } 
  }

  public string m_url {
    set {
      // Strings are marshalled across on each set and get; a failure during the native call is
      // raised by the pending check that follows.
      libooklasuitePINVOKE.ServerConfig_m_url_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.ServerConfig_m_url_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_host {
    set {
      libooklasuitePINVOKE.ServerConfig_m_host_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.ServerConfig_m_host_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_name {
    set {
      libooklasuitePINVOKE.ServerConfig_m_name_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.ServerConfig_m_name_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sponsor {
    set {
      libooklasuitePINVOKE.ServerConfig_m_sponsor_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.ServerConfig_m_sponsor_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_country {
    set {
      libooklasuitePINVOKE.ServerConfig_m_country_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.ServerConfig_m_country_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ServerConfig obj) {
    // A null config maps to a zero pointer, so native code receives null.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ServerConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same pattern as the other wrappers: a zero handle makes repeat calls do nothing, and the flag
  /// is cleared before delete so the finalizer can't delete a second time.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first means that even if delete_ServerConfig throws, no later
          // Dispose tries the deletion again.
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ServerConfig(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

}

}
