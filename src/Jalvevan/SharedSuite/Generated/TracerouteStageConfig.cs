/*
 * Wraps a native traceroute stage configuration built from a host string and an optional JSON
 * payload. It derives from StageConfig, so it can be passed wherever a stage configuration is
 * expected.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class TracerouteStageConfig : StageConfig {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base class receives an upcast of the same pointer with ownership, while this layer records
  /// its own ownership flag for the derived handle.
  /// </summary>
  internal TracerouteStageConfig(global::System.IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.TracerouteStageConfig_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public TracerouteStageConfig(string traceHost, string jsonPayload) : this(libooklasuitePINVOKE.new_TracerouteStageConfig__SWIG_0(traceHost, jsonPayload), true) {
    // The strings are marshalled to native code, and any exception raised there during
    // construction is rethrown here.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public TracerouteStageConfig(string traceHost) : this(libooklasuitePINVOKE.new_TracerouteStageConfig__SWIG_1(traceHost), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TracerouteStageConfig obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_TracerouteStageConfig(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

}

}
