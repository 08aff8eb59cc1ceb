/*
 * Gives each native type that crosses the binding only as a pointer its own managed class, so the
 * compiler keeps, say, a socket pointer from being passed where a name resolver is expected. Each
 * class holds a HandleRef and nothing else: no ownership flag, no Dispose and no finalizer, so
 * dropping one frees no native memory. The internal constructor wraps a pointer from the PInvoke
 * layer, the protected one gives subclasses a zero handle, and getCPtr turns an instance back into
 * a handle for the next native call.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

// Opaque pointer types: native types the binding names but does not wrap. Each only carries its
// pointer from one native call to the next; the names are the mangled native type names.

public class SWIGTYPE_p_void {
  /// <summary>
  /// The HandleRef's wrapper is this object, which keeps it reachable until a native call that
  /// takes the handle returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps a pointer exactly as the native layer returned it; no ownership is recorded, and nothing
  /// here frees it.
  /// </summary>
  internal SWIGTYPE_p_void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a subclass start with a zero pointer; the HandleRef's wrapper is null, so it keeps
  /// nothing alive.
  /// </summary>
  protected SWIGTYPE_p_void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer, so passing null to a native call sends a null pointer
  /// rather than throwing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape as SWIGTYPE_p_void but a separate class, so the compiler rejects one where the other
/// is expected.
/// </summary>
public class SWIGTYPE_p_f_p_void__p_void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void__p_void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void__p_void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void__p_void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Carries a Sample pointer between native calls; its fields cannot be read from managed code.
/// </summary>
public class SWIGTYPE_p_Sample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Sample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Sample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Sample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Only a pointer to InterfaceBindConfig; nothing here reads or sets its contents.
/// </summary>
public class SWIGTYPE_p_InterfaceBindConfig {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_InterfaceBindConfig(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_InterfaceBindConfig() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_InterfaceBindConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// A pointer to a native std::string, not a managed string; there is no conversion here, so its
/// text can only be used by passing it back to native code.
/// </summary>
public class SWIGTYPE_p_std__string {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__string(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__string() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__string obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Points to a native 64-bit integer; the value is not read here, only the address is carried.
/// </summary>
public class SWIGTYPE_p___int64 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p___int64(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p___int64() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p___int64 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// A pointer to a native deque of ThroughputStatistics; its elements are neither counted nor read
/// from managed code.
/// </summary>
public class SWIGTYPE_p_std__dequeT_ThroughputStatistics_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__dequeT_ThroughputStatistics_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__dequeT_ThroughputStatistics_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__dequeT_ThroughputStatistics_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Pointer to a native pair of a bool and a Reading, opaque here like the rest.
/// </summary>
public class SWIGTYPE_p_std__pairT_bool_Ookla__Reading_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__pairT_bool_Ookla__Reading_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__pairT_bool_Ookla__Reading_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__pairT_bool_Ookla__Reading_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Pointer to a native OpResult over ssize_t; a separate class from the int form below, so the two
/// results cannot be mixed up.
/// </summary>
public class SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// The int form of the OpResult pointer.
/// </summary>
public class SWIGTYPE_p_Ralretix__OpResultT_int_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Ralretix__OpResultT_int_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ralretix__OpResultT_int_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Ralretix__OpResultT_int_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// The shared_ptr classes point at a native shared_ptr object rather than at the object it manages;
/// since this class has no Dispose or finalizer, dropping the wrapper frees nothing. SocketFactory
/// returns this type for each socket it creates.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// The const ResolvedAddresses shared_ptr that SocketFactory.createSocket and createUdpSocket take
/// as their ips argument.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shared_ptr to a name resolver, returned by SocketFactory.createNameResolver.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shared_ptr to a native lock, carried opaque between calls.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shared_ptr to a native thread object.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shared_ptr to a native StableStop object.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__StableStop_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shared_ptr to a native InvalidTimestampNotice.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__InvalidTimestampNotice_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__InvalidTimestampNotice_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__InvalidTimestampNotice_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__InvalidTimestampNotice_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shared_ptr to a const native Server; nothing here can change it.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ookla__Server_const_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ookla__Server_const_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ookla__Server_const_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ookla__Server_const_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shared_ptr to a native IEncryptor; no managed call here reaches its methods.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ookla__IEncryptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ookla__IEncryptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ookla__IEncryptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ookla__IEncryptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shared_ptr to a native CommandEncryptor, a separate class from the IEncryptor one so one cannot
/// be passed where the other is typed.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_Ookla__CommandEncryptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ookla__CommandEncryptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ookla__CommandEncryptor_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ookla__CommandEncryptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
