/*
 * Wraps a native latency-stage configuration that derives from StageConfig. It keeps two native
 * pointers: its own, and an upcast pointer handed to the base wrapper. Dispose releases them
 * inside one lock, the derived pointer first and then the base pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class LatencyStageConfig : StageConfig {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base wrapper always owns the upcast pointer it receives, while ownership of the derived
  /// pointer follows cMemoryOwn.
  /// </summary>
  internal LatencyStageConfig(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.LatencyStageConfig_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The overloads drop trailing arguments from right to left, and omitted values are left to the
  /// native side. latencyResultType is cast to its int value for the native call.
  /// </summary>
  public LatencyStageConfig(LatencyResultType latencyResultType, uint numPings, byte networkTimeout) : this(libooklasuitePINVOKE.new_LatencyStageConfig__SWIG_0((int)latencyResultType, numPings, networkTimeout), true) {
  }

  public LatencyStageConfig(LatencyResultType latencyResultType, uint numPings) : this(libooklasuitePINVOKE.new_LatencyStageConfig__SWIG_1((int)latencyResultType, numPings), true) {
  }

  public LatencyStageConfig(LatencyResultType latencyResultType) : this(libooklasuitePINVOKE.new_LatencyStageConfig__SWIG_2((int)latencyResultType), true) {
  }

  public LatencyStageConfig() : this(libooklasuitePINVOKE.new_LatencyStageConfig__SWIG_3(), true) {
  }

  internal static HandleRef getCPtr(LatencyStageConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_LatencyStageConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Calling the base inside the same lock releases the upcast pointer only after the derived
      // pointer has been handled.
      base.Dispose(disposing);
    }
  }

}
}
