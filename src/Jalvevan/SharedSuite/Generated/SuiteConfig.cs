/*
 * Wraps a native suite configuration object behind a managed class. Each method passes the held
 * native pointer to a matching native entry point, and most setters then rethrow any exception the
 * native side left pending. Getters wrap the returned pointers in new managed objects, and each
 * one's ownership flag decides whether its Dispose frees native memory. Dispose and the finalizer
 * share one locked path, so the native object is deleted at most once, and only when this wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class SuiteConfig : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the garbage collector cannot finalize the
  /// wrapper while a native call that uses it is still running. It is reset to a zero handle once
  /// the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before deletion, so a
  /// second Dispose or the finalizer deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn alone decides whether Dispose will delete it.
  /// </summary>
  internal SuiteConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Both public constructors create a new native object and take ownership of it.
  /// </summary>
  public SuiteConfig() : this(libooklasuitePINVOKE.new_SuiteConfig__SWIG_0(), true) {
  }

  public SuiteConfig(ServerConfig serverConfig) : this(libooklasuitePINVOKE.new_SuiteConfig__SWIG_1(ServerConfig.getCPtr(serverConfig)), true) {
    // The native call stores any exception it raised rather than throwing across the boundary, and
    // the exception is rethrown here after the call returns.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(SuiteConfig obj) {
    // A null wrapper maps to a zero handle, so null arguments reach native code as null pointers.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SuiteConfig() {
    // The finalizer passes false, but the shown Dispose(bool) does the same native cleanup either
    // way.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose with the finalizer thread. Once the handle is zero,
    // repeated calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_SuiteConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void addStageConfig(StageConfig stageConfig) {
    libooklasuitePINVOKE.SuiteConfig_addStageConfig(swigCPtr, StageConfig.getCPtr(stageConfig));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setServerConfig(ServerConfig serverConfig) {
    libooklasuitePINVOKE.SuiteConfig_setServerConfig(swigCPtr, ServerConfig.getCPtr(serverConfig));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ServerConfig getServerConfig() {
    // The returned wrapper is created without ownership, so disposing it frees nothing.
    ServerConfig ret = new ServerConfig(libooklasuitePINVOKE.SuiteConfig_getServerConfig(swigCPtr), false);
    return ret;
  }

  public virtual VectorStageConfig getStageConfigs() {
    VectorStageConfig ret = new VectorStageConfig(libooklasuitePINVOKE.SuiteConfig_getStageConfigs(swigCPtr), false);
    return ret;
  }

  public virtual void setStageConfigs(VectorStageConfig configs) {
    libooklasuitePINVOKE.SuiteConfig_setStageConfigs(swigCPtr, VectorStageConfig.getCPtr(configs));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setPacketLossConfig(PacketLossStageConfig config) {
    libooklasuitePINVOKE.SuiteConfig_setPacketLossConfig(swigCPtr, PacketLossStageConfig.getCPtr(config));
  }

  public virtual PacketLossStageConfig getPacketLossConfig() {
    IntPtr cPtr = libooklasuitePINVOKE.SuiteConfig_getPacketLossConfig(swigCPtr);
    // Unlike the other getters, this one gives the returned wrapper ownership, so disposing it
    // deletes the native object. A zero pointer yields null.
    PacketLossStageConfig ret = (cPtr == IntPtr.Zero) ? null : new PacketLossStageConfig(cPtr, true);
    return ret;
  }

  public virtual void setDynamicAlgConfig(DynamicAlgConfig config) {
    libooklasuitePINVOKE.SuiteConfig_setDynamicAlgConfig(swigCPtr, DynamicAlgConfig.getCPtr(config));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual DynamicAlgConfig getDynamicAlgConfig() {
    DynamicAlgConfig ret = new DynamicAlgConfig(libooklasuitePINVOKE.SuiteConfig_getDynamicAlgConfig(swigCPtr), false);
    return ret;
  }

  public string getUuid() {
    string ret = libooklasuitePINVOKE.SuiteConfig_getUuid(swigCPtr);
    return ret;
  }

  public void setUuid(string uuid) {
    libooklasuitePINVOKE.SuiteConfig_setUuid(swigCPtr, uuid);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getEnableRotN() {
    bool ret = libooklasuitePINVOKE.SuiteConfig_getEnableRotN(swigCPtr);
    return ret;
  }

  public void setEnableRotN(bool enableRotN) {
    libooklasuitePINVOKE.SuiteConfig_setEnableRotN(swigCPtr, enableRotN);
  }

  public SWIGTYPE_p_InterfaceBindConfig getBindConfig() {
    SWIGTYPE_p_InterfaceBindConfig ret = new SWIGTYPE_p_InterfaceBindConfig(libooklasuitePINVOKE.SuiteConfig_getBindConfig(swigCPtr), false);
    return ret;
  }

  public void setBindConfig(SWIGTYPE_p_InterfaceBindConfig bindConfig) {
    libooklasuitePINVOKE.SuiteConfig_setBindConfig(swigCPtr, SWIGTYPE_p_InterfaceBindConfig.getCPtr(bindConfig));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value is a byte, so it runs from 0 to 255.
  /// </summary>
  public byte getUpdatesPerSecond() {
    byte ret = libooklasuitePINVOKE.SuiteConfig_getUpdatesPerSecond(swigCPtr);
    return ret;
  }

  public void setUpdatesPerSecond(byte updatesPerSecond) {
    libooklasuitePINVOKE.SuiteConfig_setUpdatesPerSecond(swigCPtr, updatesPerSecond);
  }

  public long getUpdateSleepDelay() {
    long ret = libooklasuitePINVOKE.SuiteConfig_getUpdateSleepDelay(swigCPtr);
    return ret;
  }

}

}
