/*
 * Presents a native vector of stage configs as a read-only IEnumerable<StageConfig>. Count asks
 * native code for the size, the indexer copies one element into a new owning wrapper, and the
 * enumerator walks indices 0 to Count-1 through that indexer. The native vector is deleted on
 * Dispose or finalization only when this wrapper owns it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// The native list of stage configs. The indexer reads through getitemcopy, so each element is a
/// new wrapper that owns its own handle and stays valid after the list changes.
/// </summary>
public class VectorStageConfig : IDisposable, IEnumerable<StageConfig> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorStageConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorStageConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorStageConfig() {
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
          libooklasuitePINVOKE.delete_VectorStageConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      return (int)libooklasuitePINVOKE.VectorStageConfig_size(swigCPtr);
    }
  }

  public StageConfig this[int index] {
    get {
      IntPtr cPtr = libooklasuitePINVOKE.VectorStageConfig_getitemcopy(swigCPtr, index);
      // A zero pointer gives null. Otherwise the new wrapper owns the copy, so disposing it
      // deletes only that copy and never the vector's own element.
      StageConfig ret = (cPtr == IntPtr.Zero) ? null : new StageConfig(cPtr, true);
      // The pending check comes after the wrapper is built, so if an exception is thrown here, the
      // copy is freed later by its finalizer.
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public IEnumerator<StageConfig> GetEnumerator() {
    // Count is read once, so the loop covers the size the vector had when enumeration began.
    int count = Count;
    for (int i = 0; i < count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}
}
