/*
 * Exposes a native double-ended queue of samples through deque-style methods: push and pop at both
 * ends, indexing, slicing and resize. The managed object holds only a handle, and every call
 * passes it to the native layer. Calls that can fail on the native side then check for a pending
 * exception and rethrow it here. Element accessors hand back non-owning wrappers, while getslice
 * and the public constructors produce owning ones that must be disposed to free native memory.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class DequeThroughputSample : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal path for wrapping an existing native pointer; with cMemoryOwn false, Dispose leaves
  /// the native deque alone.
  /// </summary>
  internal DequeThroughputSample(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DequeThroughputSample() : this(libooklasuitePINVOKE.new_DequeThroughputSample__SWIG_0(), true) {
  }

  /// <summary>
  /// The pending-exception check after construction turns a native failure into a managed throw
  /// before the wrapper can be used.
  /// </summary>
  public DequeThroughputSample(uint size, SWIGTYPE_p_Sample value) : this(libooklasuitePINVOKE.new_DequeThroughputSample__SWIG_1(size, SWIGTYPE_p_Sample.getCPtr(value)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeThroughputSample(uint size) : this(libooklasuitePINVOKE.new_DequeThroughputSample__SWIG_2(size), true) {
  }

  /// <summary>
  /// Builds a new owned native deque from arg0's handle; a null arg0 sends a zero pointer.
  /// </summary>
  public DequeThroughputSample(DequeThroughputSample arg0) : this(libooklasuitePINVOKE.new_DequeThroughputSample__SWIG_3(DequeThroughputSample.getCPtr(arg0)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maps null to a zero handle, so a null argument reaches the native side as a null pointer
  /// rather than raising a NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(DequeThroughputSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DequeThroughputSample() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// lock(this) and zeroing the handle make repeated Dispose calls, and a later finalizer run,
  /// no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_DequeThroughputSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool empty() {
    bool ret = libooklasuitePINVOKE.DequeThroughputSample_empty(swigCPtr);
    return ret;
  }

  public void assign(uint n, SWIGTYPE_p_Sample value) {
    libooklasuitePINVOKE.DequeThroughputSample_assign(swigCPtr, n, SWIGTYPE_p_Sample.getCPtr(value));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passing null sends a zero pointer to the native swap; any failure it reports is rethrown.
  /// </summary>
  public void swap(DequeThroughputSample x) {
    libooklasuitePINVOKE.DequeThroughputSample_swap(swigCPtr, DequeThroughputSample.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = libooklasuitePINVOKE.DequeThroughputSample_size(swigCPtr);
    return ret;
  }

  public uint max_size() {
    uint ret = libooklasuitePINVOKE.DequeThroughputSample_max_size(swigCPtr);
    return ret;
  }

  public void resize(uint n, SWIGTYPE_p_Sample c) {
    libooklasuitePINVOKE.DequeThroughputSample_resize__SWIG_0(swigCPtr, n, SWIGTYPE_p_Sample.getCPtr(c));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the two-argument overload, no pending-exception check follows this call.
  /// </summary>
  public void resize(uint n) {
    libooklasuitePINVOKE.DequeThroughputSample_resize__SWIG_1(swigCPtr, n);
  }

  /// <summary>
  /// The returned wrapper is created with ownership false, so disposing it never deletes the
  /// element.
  /// </summary>
  public SWIGTYPE_p_Sample front() {
    SWIGTYPE_p_Sample ret = new SWIGTYPE_p_Sample(libooklasuitePINVOKE.DequeThroughputSample_front(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_Sample back() {
    SWIGTYPE_p_Sample ret = new SWIGTYPE_p_Sample(libooklasuitePINVOKE.DequeThroughputSample_back(swigCPtr), false);
    return ret;
  }

  public void push_front(SWIGTYPE_p_Sample x) {
    libooklasuitePINVOKE.DequeThroughputSample_push_front(swigCPtr, SWIGTYPE_p_Sample.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void push_back(SWIGTYPE_p_Sample x) {
    libooklasuitePINVOKE.DequeThroughputSample_push_back(swigCPtr, SWIGTYPE_p_Sample.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void pop_front() {
    libooklasuitePINVOKE.DequeThroughputSample_pop_front(swigCPtr);
  }

  public void pop_back() {
    libooklasuitePINVOKE.DequeThroughputSample_pop_back(swigCPtr);
  }

  public void clear() {
    libooklasuitePINVOKE.DequeThroughputSample_clear(swigCPtr);
  }

  /// <summary>
  /// No managed range check is made on i; a failure the native call reports is thrown here, after
  /// the non-owning wrapper has been built.
  /// </summary>
  public SWIGTYPE_p_Sample getitem(int i) {
    SWIGTYPE_p_Sample ret = new SWIGTYPE_p_Sample(libooklasuitePINVOKE.DequeThroughputSample_getitem(swigCPtr, i), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setitem(int i, SWIGTYPE_p_Sample x) {
    libooklasuitePINVOKE.DequeThroughputSample_setitem(swigCPtr, i, SWIGTYPE_p_Sample.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delitem(int i) {
    libooklasuitePINVOKE.DequeThroughputSample_delitem(swigCPtr, i);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning deque for the range i to j, so the caller is responsible for disposing
  /// it.
  /// </summary>
  public DequeThroughputSample getslice(int i, int j) {
    DequeThroughputSample ret = new DequeThroughputSample(libooklasuitePINVOKE.DequeThroughputSample_getslice(swigCPtr, i, j), true);
    return ret;
  }

  public void setslice(int i, int j, DequeThroughputSample v) {
    libooklasuitePINVOKE.DequeThroughputSample_setslice(swigCPtr, i, j, DequeThroughputSample.getCPtr(v));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delslice(int i, int j) {
    libooklasuitePINVOKE.DequeThroughputSample_delslice(swigCPtr, i, j);
  }

}
}
