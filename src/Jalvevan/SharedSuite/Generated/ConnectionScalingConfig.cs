/*
 * Wraps a native connection scaling config holding an enabled flag, a scaling factor and a maximum
 * connection count. Every property read and write goes straight to the native object, so no value
 * is cached on the managed side. Public constructors create an owned native object that Dispose
 * frees.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ConnectionScalingConfig : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; wrappers made around pointers
  /// owned elsewhere pass false.
  /// </summary>
  internal ConnectionScalingConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ConnectionScalingConfig() : this(libooklasuitePINVOKE.new_ConnectionScalingConfig__SWIG_0(), true) {
  }

  public ConnectionScalingConfig(bool enabled, long scalingFactor, byte maxConnections) : this(libooklasuitePINVOKE.new_ConnectionScalingConfig__SWIG_1(enabled, scalingFactor, maxConnections), true) {
  }

  internal static HandleRef getCPtr(ConnectionScalingConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionScalingConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is unused; ownership is cleared before the native delete, so that delete
  /// runs at most once on either path.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ConnectionScalingConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool m_enabled {
    set {
      libooklasuitePINVOKE.ConnectionScalingConfig_m_enabled_set(swigCPtr, value);
    } 
    get {
      bool ret = libooklasuitePINVOKE.ConnectionScalingConfig_m_enabled_get(swigCPtr);
      return ret;
    } 
  }

  public long m_scalingFactor {
    set {
      libooklasuitePINVOKE.ConnectionScalingConfig_m_scalingFactor_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.ConnectionScalingConfig_m_scalingFactor_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A byte, so the count ranges from 0 to 255.
  /// </summary>
  public byte m_maxConnections {
    set {
      libooklasuitePINVOKE.ConnectionScalingConfig_m_maxConnections_set(swigCPtr, value);
    } 
    get {
      byte ret = libooklasuitePINVOKE.ConnectionScalingConfig_m_maxConnections_get(swigCPtr);
      return ret;
    } 
  }

}
}
