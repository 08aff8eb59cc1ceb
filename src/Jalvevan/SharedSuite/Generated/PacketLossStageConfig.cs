/*
 * Wraps a native packet-loss stage configuration as a managed StageConfig. Each public constructor
 * creates the native object and passes it to the internal one, which gives the base class an
 * upcast handle while this class keeps the original pointer and its own ownership flag. Dispose
 * deletes the native object when owned, clears the handle, then disposes the base.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Packet-loss sampling: numPackets datagrams, packetDelay microseconds apart. Like the other
/// stage configs, the base gets its own upcast handle and always owns it.
/// </summary>
public class PacketLossStageConfig : StageConfig {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal PacketLossStageConfig(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.PacketLossStageConfig_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public PacketLossStageConfig(uint numPackets, long packetDelay) : this(libooklasuitePINVOKE.new_PacketLossStageConfig__SWIG_0(numPackets, packetDelay), true) {
  }

  public PacketLossStageConfig(uint numPackets) : this(libooklasuitePINVOKE.new_PacketLossStageConfig__SWIG_1(numPackets), true) {
  }

  public PacketLossStageConfig() : this(libooklasuitePINVOKE.new_PacketLossStageConfig__SWIG_2(), true) {
  }

  internal static HandleRef getCPtr(PacketLossStageConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // Cleared before the delete so a repeated Dispose does not delete the same object twice.
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_PacketLossStageConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

}
}
