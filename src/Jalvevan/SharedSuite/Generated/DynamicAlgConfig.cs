/*
 * Wraps a native algorithm configuration built from a stable-stop config plus separate upload and
 * download connection scaling configs. The long constructor passes eight plain values and two
 * scaling configs in one native call, while the short one takes ready-made sub-configs; both own
 * the result. Properties read and write the nested configs through the native object and return
 * wrappers that do not own what they point to.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class DynamicAlgConfig : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DynamicAlgConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DynamicAlgConfig() : this(libooklasuitePINVOKE.new_DynamicAlgConfig__SWIG_0(), true) {
  }

  /// <summary>
  /// The six stable-stop values and the two trailing flags go to native code unchanged; null
  /// scaling configs become zero pointers, and any error the native constructor reports is
  /// rethrown.
  /// </summary>
  public DynamicAlgConfig(ushort stableStopFemaPeriod, ushort stableStopSemaPeriod, ushort stableStopStopCount, ushort stableStopStopDelta, bool stableStopEndStopEnabled, bool stableStopEndReportEnabled, ConnectionScalingConfig uploadScalingConfig, ConnectionScalingConfig downloadScalingConfig, bool loggingEnabled, bool useAverageForStopCalculation) : this(libooklasuitePINVOKE.new_DynamicAlgConfig__SWIG_1(stableStopFemaPeriod, stableStopSemaPeriod, stableStopStopCount, stableStopStopDelta, stableStopEndStopEnabled, stableStopEndReportEnabled, ConnectionScalingConfig.getCPtr(uploadScalingConfig), ConnectionScalingConfig.getCPtr(downloadScalingConfig), loggingEnabled, useAverageForStopCalculation), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicAlgConfig(StableStopConfig stableStopConfig, ConnectionScalingConfig uploadScalingConfig, ConnectionScalingConfig downloadScalingConfig) : this(libooklasuitePINVOKE.new_DynamicAlgConfig__SWIG_2(StableStopConfig.getCPtr(stableStopConfig), ConnectionScalingConfig.getCPtr(uploadScalingConfig), ConnectionScalingConfig.getCPtr(downloadScalingConfig)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(DynamicAlgConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DynamicAlgConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only this object's native config is deleted here; wrappers handed out by the getters are
  /// separate and non-owning.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_DynamicAlgConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The setter hands the value's handle to native code, zero for null; the getter returns null for
  /// a zero pointer, otherwise a non-owning wrapper whose Dispose leaves the nested config in
  /// place.
  /// </summary>
  public StableStopConfig m_stableStopConfig {
    set {
      libooklasuitePINVOKE.DynamicAlgConfig_m_stableStopConfig_set(swigCPtr, StableStopConfig.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.DynamicAlgConfig_m_stableStopConfig_get(swigCPtr);
      StableStopConfig ret = (cPtr == IntPtr.Zero) ? null : new StableStopConfig(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Each get builds a fresh wrapper, so two reads give distinct managed objects over the pointer
  /// the native getter returns.
  /// </summary>
  public ConnectionScalingConfig m_uploadScalingConfig {
    set {
      libooklasuitePINVOKE.DynamicAlgConfig_m_uploadScalingConfig_set(swigCPtr, ConnectionScalingConfig.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.DynamicAlgConfig_m_uploadScalingConfig_get(swigCPtr);
      ConnectionScalingConfig ret = (cPtr == IntPtr.Zero) ? null : new ConnectionScalingConfig(cPtr, false);
      return ret;
    } 
  }

  public ConnectionScalingConfig m_downloadScalingConfig {
    set {
      libooklasuitePINVOKE.DynamicAlgConfig_m_downloadScalingConfig_set(swigCPtr, ConnectionScalingConfig.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.DynamicAlgConfig_m_downloadScalingConfig_get(swigCPtr);
      ConnectionScalingConfig ret = (cPtr == IntPtr.Zero) ? null : new ConnectionScalingConfig(cPtr, false);
      return ret;
    } 
  }

}
}
