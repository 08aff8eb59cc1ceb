/*
 * Wraps a native double-ended queue of throughput statistics records, with the same deque
 * operations as the sample queue but ThroughputStatistics elements. Only a handle lives on the
 * managed side; each method hands it to the native layer, and methods that can report a native
 * error check the pending-exception slot and rethrow. Ownership follows the constructor flag:
 * public constructors and getslice own their native deque, while element accessors return wrappers
 * that do not.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class DequeThroughputStatistics : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Used when a native pointer already exists; with cMemoryOwn false the wrapper is only a view
  /// and Dispose never deletes the native deque.
  /// </summary>
  internal DequeThroughputStatistics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DequeThroughputStatistics() : this(libooklasuitePINVOKE.new_DequeThroughputStatistics__SWIG_0(), true) {
  }

  /// <summary>
  /// Passes the value's handle, a zero pointer when value is null, and rethrows any failure the
  /// native constructor left pending.
  /// </summary>
  public DequeThroughputStatistics(uint size, ThroughputStatistics value) : this(libooklasuitePINVOKE.new_DequeThroughputStatistics__SWIG_1(size, ThroughputStatistics.getCPtr(value)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeThroughputStatistics(uint size) : this(libooklasuitePINVOKE.new_DequeThroughputStatistics__SWIG_2(size), true) {
  }

  /// <summary>
  /// Passes arg0's handle to a native constructor and owns the result, so this wrapper frees its
  /// own native deque on Dispose.
  /// </summary>
  public DequeThroughputStatistics(DequeThroughputStatistics arg0) : this(libooklasuitePINVOKE.new_DequeThroughputStatistics__SWIG_3(DequeThroughputStatistics.getCPtr(arg0)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(DequeThroughputStatistics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases owned native memory if Dispose was never called; Dispose suppresses this finalizer
  /// afterwards.
  /// </summary>
  ~DequeThroughputStatistics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed after, all under
  /// lock(this), so the native delete runs at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_DequeThroughputStatistics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool empty() {
    bool ret = libooklasuitePINVOKE.DequeThroughputStatistics_empty(swigCPtr);
    return ret;
  }

  public void assign(uint n, ThroughputStatistics value) {
    libooklasuitePINVOKE.DequeThroughputStatistics_assign(swigCPtr, n, ThroughputStatistics.getCPtr(value));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(DequeThroughputStatistics x) {
    libooklasuitePINVOKE.DequeThroughputStatistics_swap(swigCPtr, DequeThroughputStatistics.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = libooklasuitePINVOKE.DequeThroughputStatistics_size(swigCPtr);
    return ret;
  }

  public uint max_size() {
    uint ret = libooklasuitePINVOKE.DequeThroughputStatistics_max_size(swigCPtr);
    return ret;
  }

  public void resize(uint n, ThroughputStatistics c) {
    libooklasuitePINVOKE.DequeThroughputStatistics_resize__SWIG_0(swigCPtr, n, ThroughputStatistics.getCPtr(c));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void resize(uint n) {
    libooklasuitePINVOKE.DequeThroughputStatistics_resize__SWIG_1(swigCPtr, n);
  }

  /// <summary>
  /// Non-owning view of the first element: disposing the returned object only clears its handle.
  /// </summary>
  public ThroughputStatistics front() {
    ThroughputStatistics ret = new ThroughputStatistics(libooklasuitePINVOKE.DequeThroughputStatistics_front(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The non-owning rule of front applies here to the last element.
  /// </summary>
  public ThroughputStatistics back() {
    ThroughputStatistics ret = new ThroughputStatistics(libooklasuitePINVOKE.DequeThroughputStatistics_back(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The element is passed by handle; a null argument reaches native code as a zero pointer, and
  /// any reported error is rethrown.
  /// </summary>
  public void push_front(ThroughputStatistics x) {
    libooklasuitePINVOKE.DequeThroughputStatistics_push_front(swigCPtr, ThroughputStatistics.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void push_back(ThroughputStatistics x) {
    libooklasuitePINVOKE.DequeThroughputStatistics_push_back(swigCPtr, ThroughputStatistics.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void pop_front() {
    libooklasuitePINVOKE.DequeThroughputStatistics_pop_front(swigCPtr);
  }

  public void pop_back() {
    libooklasuitePINVOKE.DequeThroughputStatistics_pop_back(swigCPtr);
  }

  public void clear() {
    libooklasuitePINVOKE.DequeThroughputStatistics_clear(swigCPtr);
  }

  /// <summary>
  /// No managed bounds check: i goes to the native call as is, and a failure it reports is thrown
  /// only after the non-owning wrapper has been constructed.
  /// </summary>
  public ThroughputStatistics getitem(int i) {
    ThroughputStatistics ret = new ThroughputStatistics(libooklasuitePINVOKE.DequeThroughputStatistics_getitem(swigCPtr, i), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setitem(int i, ThroughputStatistics x) {
    libooklasuitePINVOKE.DequeThroughputStatistics_setitem(swigCPtr, i, ThroughputStatistics.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delitem(int i) {
    libooklasuitePINVOKE.DequeThroughputStatistics_delitem(swigCPtr, i);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The slice comes back as an owning wrapper, so the caller must dispose it to free its native
  /// deque.
  /// </summary>
  public DequeThroughputStatistics getslice(int i, int j) {
    DequeThroughputStatistics ret = new DequeThroughputStatistics(libooklasuitePINVOKE.DequeThroughputStatistics_getslice(swigCPtr, i, j), true);
    return ret;
  }

  /// <summary>
  /// Unlike getslice and delslice, this call checks for and rethrows a pending native exception.
  /// </summary>
  public void setslice(int i, int j, DequeThroughputStatistics v) {
    libooklasuitePINVOKE.DequeThroughputStatistics_setslice(swigCPtr, i, j, DequeThroughputStatistics.getCPtr(v));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delslice(int i, int j) {
    libooklasuitePINVOKE.DequeThroughputStatistics_delslice(swigCPtr, i, j);
  }

}
}
