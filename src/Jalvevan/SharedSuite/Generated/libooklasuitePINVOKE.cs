/*
 * Declares the managed entry points into one native library: one static extern method for each
 * exported C function. They cover vector and deque containers, measurement records such as Reading
 * and ThroughputStatistics, stage, server and suite configuration, clocks, threading primitives,
 * sockets, errors, progress listeners and the Suite that runs stages. A native object first
 * crosses the boundary as a raw IntPtr returned by a new_ or factory entry point, and then comes
 * back in later calls as a HandleRef, which keeps the managed wrapper alive until the call
 * returns. Instance calls take the object as jarg1, property-like members are split into _set and
 * _get pairs, and a matching delete_ entry point takes the handle back at the end. Overloaded
 * native functions are exported under separate names ending in __SWIG_n, because a C export cannot
 * be overloaded. Every EntryPoint string must match the native export exactly, since the runtime
 * binds each one lazily on its first call.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

internal partial class libooklasuitePINVOKE {

  /// <summary>
  /// Holds the exception helper in a static field, so whatever instance is stored here stays
  /// reachable for as long as this class is loaded and cannot be collected between native calls.
  /// Being protected, it is also reachable from classes that derive from this one.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper;
  /// <summary>
  /// Holds the string helper in a static field for the same reason as the exception helper: a
  /// static reference keeps the instance reachable for the lifetime of the loaded class rather than
  /// for a single call.
  /// </summary>
  protected static SWIGStringHelper swigStringHelper;

  /// <summary>
  /// Reads a native value that takes no object handle and comes back as a 32-bit int. Because there
  /// is no jarg1, the result belongs to the module rather than to any instance, and every call
  /// crosses the boundary again instead of reading a cached copy. The EntryPoint embeds the
  /// namespace Jalvevan.SharedSuite.Generated with an f in place of each dot; renaming the
  /// namespace on one side only makes the first call throw EntryPointNotFoundException.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_nullptr_get___")]
  public static extern int nullptr_get();
  /// <summary>
  /// From here to delete_VectorStageConfig the entry points work on a native vector of StageConfig
  /// elements. For instance calls jarg1 is the vector; the constructors and Repeat are the
  /// exceptions. Clear takes only the vector handle. As with every HandleRef parameter in this
  /// class, the wrapper named in the HandleRef cannot be finalized while the call is running, so a
  /// finalizer on another thread cannot free the vector mid-call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_Clear___")]
  public static extern void VectorStageConfig_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Appends the StageConfig that jarg2 refers to. The element travels as a handle rather than by
  /// value, unlike VectorUint8_Add, which passes a plain byte. The caller's StageConfig wrapper
  /// therefore has to be alive and valid for the whole call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_Add___")]
  public static extern void VectorStageConfig_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns the element count as a 32-bit unsigned value, while the index parameters of getitem,
  /// setitem, Insert and RemoveAt are signed int. A managed caller converts between the two. For
  /// example, a size of 3 means the valid positions for getitem are 0, 1 and 2.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_size___")]
  public static extern uint VectorStageConfig_size(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reports capacity as a separate figure from size. reserve acts on this value and not on the
  /// element count, so after a reserve call capacity can exceed size while size stays unchanged.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_capacity___")]
  public static extern uint VectorStageConfig_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes the requested capacity as a uint. A negative int cast unchecked before this call arrives
  /// as a huge value: -1 becomes 4294967295. A managed wrapper therefore has to reject negative
  /// requests before it gets here.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_reserve___")]
  public static extern void VectorStageConfig_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Three constructor overloads share the base name and are told apart only by suffix: _SWIG_0
  /// takes nothing, _SWIG_1 takes another vector handle and _SWIG_2 takes an int. Each returns a
  /// raw IntPtr that the caller must wrap, and delete_VectorStageConfig later receives that same
  /// pointer through a HandleRef.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_VectorStageConfig__SWIG_0___")]
  public static extern IntPtr new_VectorStageConfig__SWIG_0();
  /// <summary>
  /// Takes an existing vector as its only argument, the shape of a copy constructor. The returned
  /// IntPtr is a separate native object from jarg1, with its own delete_VectorStageConfig call, so
  /// disposing one wrapper leaves the other usable.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_VectorStageConfig__SWIG_1___")]
  public static extern IntPtr new_VectorStageConfig__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes a single int. The type of that argument, compared with _SWIG_1's handle, is what
  /// separates the two one-argument overloads at the native boundary.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_VectorStageConfig__SWIG_2___")]
  public static extern IntPtr new_VectorStageConfig__SWIG_2(int jarg1);
  /// <summary>
  /// Returns an IntPtr for the element at index jarg2. The name marks it as the copying variant, in
  /// contrast to getitem below; both return a raw pointer, so the difference lies in what the
  /// native side hands back, not in the managed signature.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_getitemcopy___")]
  public static extern IntPtr VectorStageConfig_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Also returns an IntPtr for the element at index jarg2, with the same signature as getitemcopy.
  /// A managed wrapper built on a pointer into the vector must not be used after the vector itself
  /// is deleted or modified.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_getitem___")]
  public static extern IntPtr VectorStageConfig_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Replaces the element at index jarg2 with the StageConfig referenced by jarg3. Both the vector
  /// and the new element travel as HandleRefs, so both managed wrappers stay reachable until the
  /// native call finishes.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_setitem___")]
  public static extern void VectorStageConfig_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Appends every element of the vector referenced by jarg2 to jarg1. The source is passed as a
  /// vector handle, not as a managed collection, so a caller holding managed items must first build
  /// a native vector from them.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_AddRange___")]
  public static extern void VectorStageConfig_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns a new vector pointer holding the slice that starts at index jarg2 and spans jarg3
  /// elements. The result is an IntPtr with its own lifetime, separate from jarg1, and needs its
  /// own delete_VectorStageConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_GetRange___")]
  public static extern IntPtr VectorStageConfig_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Inserts the element referenced by jarg3 at position jarg2. Elements at that position and after
  /// it move one place later, so indices read before the insert are off by one afterwards.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_Insert___")]
  public static extern void VectorStageConfig_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Inserts every element of the vector referenced by jarg3 at position jarg2 of jarg1, taking the
  /// whole source as one native handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_InsertRange___")]
  public static extern void VectorStageConfig_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Removes the element at index jarg2. Later elements move down one place, so a loop that removes
  /// while counting upward must not advance its index after a removal.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_RemoveAt___")]
  public static extern void VectorStageConfig_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Removes jarg3 elements starting at index jarg2. For example, on a five-element vector,
  /// RemoveRange(1, 2) drops positions 1 and 2 and leaves three elements.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_RemoveRange___")]
  public static extern void VectorStageConfig_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Builds a new vector from jarg1 repeated jarg2 times. Here jarg1 is the element to repeat, not
  /// an existing vector; this is the one non-constructor entry in this group whose first argument
  /// is not the vector being operated on. The result is a fresh IntPtr.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_Repeat___")]
  public static extern IntPtr VectorStageConfig_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Reverses the whole vector in place. _SWIG_0 takes only the vector; _SWIG_1 below adds an index
  /// and a count to limit the reversal to a sub-range.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_Reverse__SWIG_0___")]
  public static extern void VectorStageConfig_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reverses jarg3 elements starting at index jarg2, leaving the rest of the vector in place. With
  /// a count of 0 the call has no elements to reorder.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_Reverse__SWIG_1___")]
  public static extern void VectorStageConfig_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Overwrites elements of jarg1 starting at index jarg2 with the contents of the vector
  /// referenced by jarg3. Unlike InsertRange, existing elements are replaced rather than moved
  /// later.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorStageConfig_SetRange___")]
  public static extern void VectorStageConfig_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Takes back a vector handle obtained from one of the constructors, GetRange or Repeat. After
  /// this call the pointer inside the HandleRef must not reach any other entry point in this group.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_VectorStageConfig___")]
  public static extern void delete_VectorStageConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The VectorUint8 group mirrors the StageConfig vector, except that elements cross the boundary
  /// as plain byte values instead of handles. Clear takes only the vector handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_Clear___")]
  public static extern void VectorUint8_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Appends the byte jarg2 by value. No element wrapper is involved, so nothing besides the vector
  /// handle has to be kept alive during the call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_Add___")]
  public static extern void VectorUint8_Add(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Returns the byte count as a 32-bit unsigned value. It is converted to int by callers that
  /// index with getitem, setitem or RemoveAt.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_size___")]
  public static extern uint VectorUint8_size(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reports native capacity separately from size, just as for the StageConfig vector.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_capacity___")]
  public static extern uint VectorUint8_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes the requested capacity as a uint. As with the StageConfig vector, an unchecked cast of a
  /// negative int arrives as a very large request.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_reserve___")]
  public static extern void VectorUint8_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Creates an empty byte vector and returns its raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_VectorUint8__SWIG_0___")]
  public static extern IntPtr new_VectorUint8__SWIG_0();
  /// <summary>
  /// Takes another byte vector handle as its only argument, the copy-constructor shape. The
  /// returned pointer has its own lifetime and its own delete_VectorUint8 call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_VectorUint8__SWIG_1___")]
  public static extern IntPtr new_VectorUint8__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes a single int, which distinguishes this overload from the handle-taking _SWIG_1.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_VectorUint8__SWIG_2___")]
  public static extern IntPtr new_VectorUint8__SWIG_2(int jarg1);
  /// <summary>
  /// Returns the byte at index jarg2 directly. Because a byte is returned by value, no pointer into
  /// the vector escapes, unlike the IntPtr-returning getitemcopy of VectorStageConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_getitemcopy___")]
  public static extern byte VectorUint8_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Has the same signature and the same by-value byte result as getitemcopy. For byte elements the
  /// copy and reference variants cannot be told apart from managed code.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_getitem___")]
  public static extern byte VectorUint8_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Writes byte jarg3 at index jarg2, replacing the byte that was there.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_setitem___")]
  public static extern void VectorUint8_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, byte jarg3);
  /// <summary>
  /// Appends every byte of the vector referenced by jarg2. The source must already be a native
  /// vector; a managed byte array has to be copied into one first, for example through repeated Add
  /// calls.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_AddRange___")]
  public static extern void VectorUint8_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns a new byte vector holding jarg3 bytes starting at index jarg2. The result is a
  /// separate pointer that needs its own delete_VectorUint8.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_GetRange___")]
  public static extern IntPtr VectorUint8_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Inserts byte jarg3 at position jarg2. Later bytes move one place, so any index saved before
  /// the call that points at or past jarg2 is one too small afterwards.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_Insert___")]
  public static extern void VectorUint8_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, byte jarg3);
  /// <summary>
  /// Inserts the bytes of the vector referenced by jarg3 at position jarg2, taking the whole source
  /// in one call rather than one byte at a time.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_InsertRange___")]
  public static extern void VectorUint8_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Removes the byte at index jarg2 and moves the later bytes down one place.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_RemoveAt___")]
  public static extern void VectorUint8_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Removes jarg3 bytes starting at index jarg2. For example, on a vector holding 10, 20, 30, 40,
  /// RemoveRange(1, 2) leaves 10, 40.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_RemoveRange___")]
  public static extern void VectorUint8_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Builds a new vector from byte jarg1 repeated jarg2 times. The byte goes by value, where
  /// VectorStageConfig_Repeat takes a handle. The returned pointer is a new vector.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_Repeat___")]
  public static extern IntPtr VectorUint8_Repeat(byte jarg1, int jarg2);
  /// <summary>
  /// Reverses all bytes in place. _SWIG_1 below limits the reversal to a range given by a start
  /// index and a count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_Reverse__SWIG_0___")]
  public static extern void VectorUint8_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reverses jarg3 bytes starting at index jarg2. For example, on 1, 2, 3, 4, 5, Reverse(1, 3)
  /// produces 1, 4, 3, 2, 5.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_Reverse__SWIG_1___")]
  public static extern void VectorUint8_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Overwrites bytes of jarg1 starting at index jarg2 with those of the vector referenced by
  /// jarg3, without changing the positions of bytes outside that span.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_SetRange___")]
  public static extern void VectorUint8_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Searches the vector for byte jarg2. This and the next three search entry points exist for the
  /// byte vector but have no counterpart in the StageConfig group, so value-based lookup is
  /// available only on VectorUint8. The bool result uses the default P/Invoke bool marshalling, a
  /// 4-byte value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_Contains___")]
  public static extern bool VectorUint8_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Returns the position of the first byte equal to jarg2, scanning from the start. The result is
  /// a signed int, so a not-found result has to be told apart from a real position by its value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_IndexOf___")]
  public static extern int VectorUint8_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Like IndexOf but reports the last matching position. For example, in 7, 9, 7, IndexOf(7) gives
  /// 0 while LastIndexOf(7) gives 2.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_LastIndexOf___")]
  public static extern int VectorUint8_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Removes a byte equal to jarg2, in contrast to RemoveAt, which removes by position. The bool
  /// result tells the caller whether a matching byte was there to remove.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_VectorUint8_Remove___")]
  public static extern bool VectorUint8_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Takes back a byte vector pointer from a constructor, GetRange or Repeat. The handle must not
  /// be used again after this call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_VectorUint8___")]
  public static extern void delete_VectorUint8(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// From here to DequeThroughputSample_delslice the entry points operate on a native double-ended
  /// queue of throughput samples. empty reports whether it holds any elements; the bool return uses
  /// the default 4-byte P/Invoke marshalling, so the native side must return an int-sized value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_empty___")]
  public static extern bool DequeThroughputSample_empty(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Four constructor overloads: _SWIG_0 takes nothing, _SWIG_1 takes a count and an element
  /// handle, _SWIG_2 takes only a count and _SWIG_3 takes another deque. Each returns a raw pointer
  /// that delete_DequeThroughputSample later takes back.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DequeThroughputSample__SWIG_0___")]
  public static extern IntPtr new_DequeThroughputSample__SWIG_0();
  /// <summary>
  /// Takes a uint count and an element handle, the shape of a fill constructor. For example, (3,
  /// sample) asks for a deque of three elements built from the one sample passed in jarg2.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DequeThroughputSample__SWIG_1___")]
  public static extern IntPtr new_DequeThroughputSample__SWIG_1(uint jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Takes only a uint count. It differs from _SWIG_1 by omitting the element argument, so any
  /// elements it creates must come from the element type's default construction on the native side.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DequeThroughputSample__SWIG_2___")]
  public static extern IntPtr new_DequeThroughputSample__SWIG_2(uint jarg1);
  /// <summary>
  /// Takes an existing deque handle, the copy-constructor shape. The result is a separate pointer
  /// with its own delete call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DequeThroughputSample__SWIG_3___")]
  public static extern IntPtr new_DequeThroughputSample__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a deque pointer obtained from one of the four constructors. The HandleRef must not be
  /// used with any other entry point afterwards.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_DequeThroughputSample___")]
  public static extern void delete_DequeThroughputSample(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes a uint count and an element handle, like the _SWIG_1 constructor, but applies them to an
  /// existing deque rather than making a new one.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_assign___")]
  public static extern void DequeThroughputSample_assign(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Exchanges contents between the deques referenced by jarg1 and jarg2. Both handles stay valid
  /// after the call, and each wrapper keeps its own delete responsibility.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_swap___")]
  public static extern void DequeThroughputSample_swap(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns the element count as a uint. getitem, setitem and delitem take signed int indices, so
  /// callers convert between the two.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_size___")]
  public static extern uint DequeThroughputSample_size(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reports the deque's maximum size as a uint. It is an upper bound for size, not a count of
  /// stored elements.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_max_size___")]
  public static extern uint DequeThroughputSample_max_size(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Changes the element count to jarg2, using the element referenced by jarg3 for any new
  /// positions. _SWIG_1 below takes the count alone.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_resize__SWIG_0___")]
  public static extern void DequeThroughputSample_resize__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Resizes to jarg2 elements without supplying a fill element. Shrinking, for example from 5 to
  /// 2, leaves the first two elements.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_resize__SWIG_1___")]
  public static extern void DequeThroughputSample_resize__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Returns an IntPtr for the first element. On an empty deque there is no first element, so
  /// callers check empty first.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_front___")]
  public static extern IntPtr DequeThroughputSample_front(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns an IntPtr for the last element. As with front, a wrapper built on this pointer depends
  /// on the deque still holding that element.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_back___")]
  public static extern IntPtr DequeThroughputSample_back(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Adds the element referenced by jarg2 at the front, so every existing index shifts up by one.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_push_front___")]
  public static extern void DequeThroughputSample_push_front(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Adds the element referenced by jarg2 at the back; existing indices are unchanged.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_push_back___")]
  public static extern void DequeThroughputSample_push_back(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Removes the first element. Remaining elements shift down one index, so a pointer obtained
  /// earlier from front refers to a removed element.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_pop_front___")]
  public static extern void DequeThroughputSample_pop_front(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Removes the last element. Callers should check empty first, since there is no element to
  /// remove from an empty deque.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_pop_back___")]
  public static extern void DequeThroughputSample_pop_back(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Removes all elements; size afterwards is 0 and empty reports true.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_clear___")]
  public static extern void DequeThroughputSample_clear(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns an IntPtr for the element at signed index jarg2. The index type is int, unlike the
  /// uint sizes above.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_getitem___")]
  public static extern IntPtr DequeThroughputSample_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Replaces the element at index jarg2 with the one referenced by jarg3.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_setitem___")]
  public static extern void DequeThroughputSample_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Deletes the element at index jarg2, and the later elements move down one position.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_delitem___")]
  public static extern void DequeThroughputSample_delitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Returns a new deque pointer for the elements between indices jarg2 and jarg3. The result has
  /// its own lifetime and needs its own delete_DequeThroughputSample.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_getslice___")]
  public static extern IntPtr DequeThroughputSample_getslice(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Replaces the elements between indices jarg2 and jarg3 with the contents of the deque
  /// referenced by jarg4.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_setslice___")]
  public static extern void DequeThroughputSample_setslice(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  /// <summary>
  /// Deletes the elements between indices jarg2 and jarg3 in one call, instead of repeated delitem
  /// calls that would each shift later indices.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputSample_delslice___")]
  public static extern void DequeThroughputSample_delslice(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// The DequeThroughputStatistics group has exactly the same shape as the sample deque above,
  /// entry for entry, but holds throughput statistics records. empty returns a 4-byte-marshalled
  /// bool.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_empty___")]
  public static extern bool DequeThroughputStatistics_empty(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Four constructor overloads, mirroring the sample deque: empty, count plus element, count only,
  /// and copy from another deque.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DequeThroughputStatistics__SWIG_0___")]
  public static extern IntPtr new_DequeThroughputStatistics__SWIG_0();
  /// <summary>
  /// Takes a uint count and a ThroughputStatistics element handle, the fill-constructor shape.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DequeThroughputStatistics__SWIG_1___")]
  public static extern IntPtr new_DequeThroughputStatistics__SWIG_1(uint jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Takes only a count, leaving the elements to native default construction.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DequeThroughputStatistics__SWIG_2___")]
  public static extern IntPtr new_DequeThroughputStatistics__SWIG_2(uint jarg1);
  /// <summary>
  /// Takes another statistics deque; the result is a separate pointer with its own delete call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DequeThroughputStatistics__SWIG_3___")]
  public static extern IntPtr new_DequeThroughputStatistics__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a statistics deque pointer from any of its four constructors.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_DequeThroughputStatistics___")]
  public static extern void delete_DequeThroughputStatistics(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Assigns a count and a fill element to an existing deque, without creating a new one.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_assign___")]
  public static extern void DequeThroughputStatistics_assign(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Exchanges contents between two statistics deques. Each handle keeps its own delete
  /// responsibility afterwards.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_swap___")]
  public static extern void DequeThroughputStatistics_swap(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns the number of statistics records as a uint.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_size___")]
  public static extern uint DequeThroughputStatistics_size(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the maximum size as a uint, a bound rather than a count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_max_size___")]
  public static extern uint DequeThroughputStatistics_max_size(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Resizes to jarg2 elements, using the element referenced by jarg3 for new positions.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_resize__SWIG_0___")]
  public static extern void DequeThroughputStatistics_resize__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Resizes without a fill element; shrinking keeps the first jarg2 elements.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_resize__SWIG_1___")]
  public static extern void DequeThroughputStatistics_resize__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Returns an IntPtr for the first record; callers check empty before relying on it.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_front___")]
  public static extern IntPtr DequeThroughputStatistics_front(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns an IntPtr for the last record.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_back___")]
  public static extern IntPtr DequeThroughputStatistics_back(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Inserts at the front, shifting every existing index up by one.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_push_front___")]
  public static extern void DequeThroughputStatistics_push_front(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Appends at the back without changing existing indices.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_push_back___")]
  public static extern void DequeThroughputStatistics_push_back(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Removes the first record, shifting the rest down one index.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_pop_front___")]
  public static extern void DequeThroughputStatistics_pop_front(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Removes the last record.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_pop_back___")]
  public static extern void DequeThroughputStatistics_pop_back(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Empties the deque so that size becomes 0.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_clear___")]
  public static extern void DequeThroughputStatistics_clear(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns an IntPtr for the record at signed index jarg2.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_getitem___")]
  public static extern IntPtr DequeThroughputStatistics_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Replaces the record at index jarg2 with the one referenced by jarg3.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_setitem___")]
  public static extern void DequeThroughputStatistics_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Deletes the record at index jarg2.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_delitem___")]
  public static extern void DequeThroughputStatistics_delitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Returns a new deque pointer for the records between indices jarg2 and jarg3, with its own
  /// lifetime.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_getslice___")]
  public static extern IntPtr DequeThroughputStatistics_getslice(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Replaces the records between jarg2 and jarg3 with the contents of the deque referenced by
  /// jarg4.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_setslice___")]
  public static extern void DequeThroughputStatistics_setslice(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  /// <summary>
  /// Deletes the records between jarg2 and jarg3 in a single call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DequeThroughputStatistics_delslice___")]
  public static extern void DequeThroughputStatistics_delslice(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Two overload pairs follow: _SWIG_0 takes a native object handle plus a signed byte, while
  /// _SWIG_1 takes a string, a uint and a signed byte. The sbyte parameter ranges from -128 to 127.
  /// Both rotN and unrotN return void, so any result has to appear in the data passed in.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_rotN__SWIG_0___")]
  public static extern void rotN__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, sbyte jarg2);
  /// <summary>
  /// Same parameters as rotN__SWIG_0. The two are meant to be used as a pair with the same sbyte
  /// argument, so a caller that applies one with a given value would use that same value with the
  /// other.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_unrotN__SWIG_0___")]
  public static extern void unrotN__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, sbyte jarg2);
  /// <summary>
  /// Takes a managed string, a uint and a signed byte and returns void. The string goes through the
  /// default P/Invoke string marshalling, which hands native code a temporary copy. Native changes
  /// to that copy do not come back into the managed string, which stays immutable.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_rotN__SWIG_1___")]
  public static extern void rotN__SWIG_1(string jarg1, uint jarg2, sbyte jarg3);
  /// <summary>
  /// Same signature as rotN__SWIG_1, with the same marshalling rule: the managed string is copied
  /// in, and nothing written natively flows back into it.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_unrotN__SWIG_1___")]
  public static extern void unrotN__SWIG_1(string jarg1, uint jarg2, sbyte jarg3);
  /// <summary>
  /// Converts a 64-bit integer into a double. The conversion is computed on the native side, so
  /// managed code gets the same figure the native library would produce from that input.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Mbps___")]
  public static extern double Mbps(long jarg1);
  /// <summary>
  /// Takes a HandleRef rather than a number, so the pause length is read from a native object. The
  /// calling thread is held inside native code for the duration, and managed cancellation cannot
  /// interrupt it.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_usleep___")]
  public static extern void usleep(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// DynamicStopReading is a plain native record exposed through _set and _get pairs. Each accessor
  /// is a separate native call, so reading all seven fields costs seven boundary crossings, and two
  /// reads of the same field can differ if native code changes it in between. stopped travels as a
  /// 4-byte-marshalled bool.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_stopped_set___")]
  public static extern void DynamicStopReading_stopped_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_stopped_get___")]
  public static extern bool DynamicStopReading_stopped_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// elapsed travels as a signed 64-bit value. The unit is set by the native code that fills the
  /// record, not by this declaration.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_elapsed_set___")]
  public static extern void DynamicStopReading_elapsed_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_elapsed_get___")]
  public static extern long DynamicStopReading_elapsed_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// bytes is a signed 64-bit field. A long reaches 9,223,372,036,854,775,807, far above any
  /// transfer this record is likely to count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bytes_set___")]
  public static extern void DynamicStopReading_bytes_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bytes_get___")]
  public static extern long DynamicStopReading_bytes_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// bandwidth and the three variants below (SuperSpeed, MST and Average) are separate long fields.
  /// Setting one does not update the others here, so whatever combines or compares them happens
  /// elsewhere.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bandwidth_set___")]
  public static extern void DynamicStopReading_bandwidth_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bandwidth_get___")]
  public static extern long DynamicStopReading_bandwidth_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bandwidthSuperSpeed_set___")]
  public static extern void DynamicStopReading_bandwidthSuperSpeed_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bandwidthSuperSpeed_get___")]
  public static extern long DynamicStopReading_bandwidthSuperSpeed_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bandwidthMST_set___")]
  public static extern void DynamicStopReading_bandwidthMST_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bandwidthMST_get___")]
  public static extern long DynamicStopReading_bandwidthMST_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bandwidthAverage_set___")]
  public static extern void DynamicStopReading_bandwidthAverage_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicStopReading_bandwidthAverage_get___")]
  public static extern long DynamicStopReading_bandwidthAverage_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a DynamicStopReading with no arguments; every field starts at whatever native default
  /// construction gives it, until the _set calls above change it.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DynamicStopReading___")]
  public static extern IntPtr new_DynamicStopReading();
  /// <summary>
  /// Releases a DynamicStopReading obtained from new_DynamicStopReading. A pointer read from
  /// Reading_m_dynamicStop_get is a separate case and does not come from this constructor.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_DynamicStopReading___")]
  public static extern void delete_DynamicStopReading(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reading has two constructors: _SWIG_0 takes no arguments and _SWIG_1 takes three longs and a
  /// double. The returned pointer is what Reading_* accessors expect as jarg1, and delete_Reading
  /// takes it back.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Reading__SWIG_0___")]
  public static extern IntPtr new_Reading__SWIG_0();
  /// <summary>
  /// Takes three 64-bit values and a double. The double is the only floating-point argument,
  /// matching the one double field, m_percentage. The mapping of the three longs to particular
  /// fields is set by the native constructor, not by this declaration.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Reading__SWIG_1___")]
  public static extern IntPtr new_Reading__SWIG_1(long jarg1, long jarg2, long jarg3, double jarg4);
  /// <summary>
  /// Attaches the Reading referenced by jarg2 to the one in jarg1. The result is then reachable
  /// through Reading_m_secondaryReading_get. Both wrappers stay alive through the call because both
  /// are passed as HandleRefs.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_addSecondaryReading___")]
  public static extern void Reading_addSecondaryReading(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Takes only the Reading and returns nothing. It acts on data the Reading already holds, which
  /// can then be read through Reading_m_dynamicStop_get.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_captureDynamicStop___")]
  public static extern void Reading_captureDynamicStop(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns packet loss as a double computed natively from the Reading's own counters, such as
  /// m_numSentPackets and m_numReceivedPackets, rather than stored in a field with its own setter.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_getPacketLoss___")]
  public static extern double Reading_getPacketLoss(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the Reading's rate as a double. It takes no unit or value argument, so the figure
  /// comes entirely from state already stored in the Reading.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_toMbps___")]
  public static extern double Reading_toMbps(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns a string, while m_measureMethod below is an int, so this gives a text form of the same
  /// setting. For a string return, the .NET marshaller copies the native characters into a managed
  /// string and then frees the native buffer itself. The native side must therefore supply a buffer
  /// the marshaller is allowed to free.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_measureMethod___")]
  public static extern string Reading_measureMethod(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_bandwidth is a signed 64-bit field, set and read with a call per access.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bandwidth_set___")]
  public static extern void Reading_m_bandwidth_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bandwidth_get___")]
  public static extern long Reading_m_bandwidth_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_percentage is the Reading's one double field, set and read directly.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_percentage_set___")]
  public static extern void Reading_m_percentage_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_percentage_get___")]
  public static extern double Reading_m_percentage_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_bytes is a signed 64-bit byte count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bytes_set___")]
  public static extern void Reading_m_bytes_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bytes_get___")]
  public static extern long Reading_m_bytes_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_latency and m_lastLatency below are separate long fields: overwriting one leaves the other
  /// as it was.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_latency_set___")]
  public static extern void Reading_m_latency_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_latency_get___")]
  public static extern long Reading_m_latency_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_lastLatency is stored apart from m_latency, so keeping both in step is up to the code that
  /// sets them.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_lastLatency_set___")]
  public static extern void Reading_m_lastLatency_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_lastLatency_get___")]
  public static extern long Reading_m_lastLatency_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_elapsed is a signed 64-bit duration whose unit is set by the native code that fills the
  /// Reading.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_elapsed_set___")]
  public static extern void Reading_m_elapsed_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_elapsed_get___")]
  public static extern long Reading_m_elapsed_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_bandwidth_mst, m_bandwidth_superspeed and m_bandwidth_average are three more long fields
  /// beside m_bandwidth, mirroring the bandwidth fields of DynamicStopReading.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bandwidth_mst_set___")]
  public static extern void Reading_m_bandwidth_mst_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bandwidth_mst_get___")]
  public static extern long Reading_m_bandwidth_mst_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bandwidth_superspeed_set___")]
  public static extern void Reading_m_bandwidth_superspeed_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bandwidth_superspeed_get___")]
  public static extern long Reading_m_bandwidth_superspeed_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bandwidth_average_set___")]
  public static extern void Reading_m_bandwidth_average_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_bandwidth_average_get___")]
  public static extern long Reading_m_bandwidth_average_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The samples member is set from a handle and read back as a raw IntPtr, not a copy handed to
  /// the caller. A wrapper built on that pointer depends on the Reading it came from, so it must
  /// not be used after delete_Reading runs on that Reading.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_samples_set___")]
  public static extern void Reading_m_samples_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_samples_get___")]
  public static extern IntPtr Reading_m_samples_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_numSamples is a uint count kept separately from the samples member. Updating one does not
  /// change the other through these accessors.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numSamples_set___")]
  public static extern void Reading_m_numSamples_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numSamples_get___")]
  public static extern uint Reading_m_numSamples_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The packet counters from here to m_maxPacketIdReceived are signed 16-bit values, with a range
  /// of -32768 to 32767. For example, a count of 40000 cannot be stored and would wrap to a
  /// negative number if cast unchecked from a larger type.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numSentPackets_set___")]
  public static extern void Reading_m_numSentPackets_set(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numSentPackets_get___")]
  public static extern short Reading_m_numSentPackets_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_numReceivedPackets shares the 16-bit signed range of m_numSentPackets; getPacketLoss works
  /// from these stored counters.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numReceivedPackets_set___")]
  public static extern void Reading_m_numReceivedPackets_set(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numReceivedPackets_get___")]
  public static extern short Reading_m_numReceivedPackets_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_numDuplicatePackets is tracked separately from the received count, as another 16-bit signed
  /// counter.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numDuplicatePackets_set___")]
  public static extern void Reading_m_numDuplicatePackets_set(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numDuplicatePackets_get___")]
  public static extern short Reading_m_numDuplicatePackets_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_maxPacketIdReceived is a short, so packet ids compared against it also fit in the 16-bit
  /// signed range.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_maxPacketIdReceived_set___")]
  public static extern void Reading_m_maxPacketIdReceived_set(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_maxPacketIdReceived_get___")]
  public static extern short Reading_m_maxPacketIdReceived_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_stageType crosses as an int, the usual marshalled form of an enum. Values outside the native
  /// enum's defined members can still be written through this setter.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_stageType_set___")]
  public static extern void Reading_m_stageType_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_stageType_get___")]
  public static extern int Reading_m_stageType_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_jitter is a signed 64-bit field, separate from the latency fields.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_jitter_set___")]
  public static extern void Reading_m_jitter_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_jitter_get___")]
  public static extern long Reading_m_jitter_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_numConnections is a long here, while m_numFailedConnections below is a ushort, so the two
  /// counters have different ranges.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numConnections_set___")]
  public static extern void Reading_m_numConnections_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numConnections_get___")]
  public static extern long Reading_m_numConnections_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Sets the Reading's dynamic-stop member from a DynamicStopReading handle and reads it back as a
  /// raw IntPtr. The returned pointer belongs with the Reading it came from, not with
  /// new_DynamicStopReading.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_dynamicStop_set___")]
  public static extern void Reading_m_dynamicStop_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_dynamicStop_get___")]
  public static extern IntPtr Reading_m_dynamicStop_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The throughput statistics member is set from a handle and read as an IntPtr, following the
  /// same pattern as the samples and dynamic-stop members.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_throughputStats_set___")]
  public static extern void Reading_m_throughputStats_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_throughputStats_get___")]
  public static extern IntPtr Reading_m_throughputStats_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_numFailedConnections is an unsigned 16-bit value ranging from 0 to 65535; it is the same
  /// type ThroughputCalculator_getNumFailedConnections returns.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numFailedConnections_set___")]
  public static extern void Reading_m_numFailedConnections_set(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_numFailedConnections_get___")]
  public static extern ushort Reading_m_numFailedConnections_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The secondary reading is read back as an IntPtr. It can be filled either through this setter
  /// or through Reading_addSecondaryReading.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_secondaryReading_set___")]
  public static extern void Reading_m_secondaryReading_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_secondaryReading_get___")]
  public static extern IntPtr Reading_m_secondaryReading_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_measureMethod crosses as an int. Reading_measureMethod returns a string for the same
  /// Reading, so the two accessors expose one setting in two forms.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_measureMethod_set___")]
  public static extern void Reading_m_measureMethod_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Reading_m_measureMethod_get___")]
  public static extern int Reading_m_measureMethod_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a Reading created through new_Reading. Pointers previously returned by its member
  /// getters, such as m_samples or m_secondaryReading, must not be used after this call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_Reading___")]
  public static extern void delete_Reading(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// ThroughputStatistics fields: m_totalTransferred, m_totalElapsed, m_threadId and m_bandwidth
  /// are longs, and m_numThreads is a byte. Each field has its own _set and _get call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_totalTransferred_set___")]
  public static extern void ThroughputStatistics_m_totalTransferred_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_totalTransferred_get___")]
  public static extern long ThroughputStatistics_m_totalTransferred_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_totalElapsed_set___")]
  public static extern void ThroughputStatistics_m_totalElapsed_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_totalElapsed_get___")]
  public static extern long ThroughputStatistics_m_totalElapsed_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_threadId crosses as a 64-bit value, wide enough for the identifier stored in it.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_threadId_set___")]
  public static extern void ThroughputStatistics_m_threadId_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_threadId_get___")]
  public static extern long ThroughputStatistics_m_threadId_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_bandwidth is a stored long, set directly rather than derived on each read, so a caller that
  /// changes m_totalTransferred does not change it.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_bandwidth_set___")]
  public static extern void ThroughputStatistics_m_bandwidth_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_bandwidth_get___")]
  public static extern long ThroughputStatistics_m_bandwidth_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_numThreads is a byte, limited to 0 through 255.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_numThreads_set___")]
  public static extern void ThroughputStatistics_m_numThreads_set(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatistics_m_numThreads_get___")]
  public static extern byte ThroughputStatistics_m_numThreads_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes four longs and a byte, the same five types in the same order as the five fields listed
  /// above. The no-argument _SWIG_1 below leaves all of them to native defaults.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputStatistics__SWIG_0___")]
  public static extern IntPtr new_ThroughputStatistics__SWIG_0(long jarg1, long jarg2, long jarg3, long jarg4, byte jarg5);
  /// <summary>
  /// Creates a ThroughputStatistics with no arguments, for callers that fill the fields afterwards
  /// through the setters.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputStatistics__SWIG_1___")]
  public static extern IntPtr new_ThroughputStatistics__SWIG_1();
  /// <summary>
  /// Releases a ThroughputStatistics pointer from either constructor.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ThroughputStatistics___")]
  public static extern void delete_ThroughputStatistics(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a collector from a bool and a long. The bool uses the default 4-byte marshalling.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputStatisticsCollector___")]
  public static extern IntPtr new_ThroughputStatisticsCollector(bool jarg1, long jarg2);
  /// <summary>
  /// Feeds the collector three longs and a byte. That matches the types of the last four arguments
  /// of new_ThroughputStatistics__SWIG_0, so each update carries the same kinds of values a
  /// statistics record holds.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatisticsCollector_update___")]
  public static extern void ThroughputStatisticsCollector_update(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2, long jarg3, long jarg4, byte jarg5);
  /// <summary>
  /// Returns the collector's statistics as an IntPtr rather than a copy. A wrapper built on it has
  /// to be used while the collector is still alive.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputStatisticsCollector_getStatistics___")]
  public static extern IntPtr ThroughputStatisticsCollector_getStatistics(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a collector created by new_ThroughputStatisticsCollector.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ThroughputStatisticsCollector___")]
  public static extern void delete_ThroughputStatisticsCollector(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The first five ThroughputCalculator overloads drop one trailing argument each, from ten for
  /// _SWIG_0 down to six for _SWIG_4; _SWIG_5 takes none. The first three arguments are handles in
  /// every overload that has arguments. Only trailing values may be left out: to pass the eighth
  /// bool you also supply the seventh int.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputCalculator__SWIG_0___")]
  public static extern IntPtr new_ThroughputCalculator__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, long jarg4, ushort jarg5, byte jarg6, int jarg7, bool jarg8, long jarg9, int jarg10);
  /// <summary>
  /// Nine arguments: _SWIG_0 without its final int, so the native default supplies that last value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputCalculator__SWIG_1___")]
  public static extern IntPtr new_ThroughputCalculator__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, long jarg4, ushort jarg5, byte jarg6, int jarg7, bool jarg8, long jarg9);
  /// <summary>
  /// Eight arguments; the trailing long and int are left to native defaults.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputCalculator__SWIG_2___")]
  public static extern IntPtr new_ThroughputCalculator__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, long jarg4, ushort jarg5, byte jarg6, int jarg7, bool jarg8);
  /// <summary>
  /// Seven arguments, ending at the int that _SWIG_2 follows with a bool.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputCalculator__SWIG_3___")]
  public static extern IntPtr new_ThroughputCalculator__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, long jarg4, ushort jarg5, byte jarg6, int jarg7);
  /// <summary>
  /// Six arguments: three handles, a long, a ushort and a byte. This is the shortest form that
  /// still supplies the handles.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputCalculator__SWIG_4___")]
  public static extern IntPtr new_ThroughputCalculator__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, long jarg4, ushort jarg5, byte jarg6);
  /// <summary>
  /// Creates a ThroughputCalculator with no handles at all. A calculator built this way has none of
  /// the three objects the other constructors receive.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThroughputCalculator__SWIG_5___")]
  public static extern IntPtr new_ThroughputCalculator__SWIG_5();
  /// <summary>
  /// Releases a ThroughputCalculator pointer from any of the six constructors.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ThroughputCalculator___")]
  public static extern void delete_ThroughputCalculator(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Records progress from one long and returns an IntPtr. The caller gets a native object back
  /// from each update and must not treat the return value as a plain number.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_recordProgress___")]
  public static extern IntPtr ThroughputCalculator_recordProgress(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  /// <summary>
  /// Records two longs and returns nothing. It differs from recordProgress by taking a second value
  /// and by not returning a pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_recordAbsoluteProgress___")]
  public static extern void ThroughputCalculator_recordAbsoluteProgress(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2, long jarg3);
  /// <summary>
  /// Returns current progress as a double, computed natively from what the record calls have
  /// supplied so far.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_getProgress___")]
  public static extern double ThroughputCalculator_getProgress(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the calculator's Reading as an IntPtr. A wrapper built on it depends on the
  /// calculator, so it must not outlive the calculator.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_getReading___")]
  public static extern IntPtr ThroughputCalculator_getReading(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reports completion as a 4-byte-marshalled bool, judged from the calculator's own state.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_isComplete___")]
  public static extern bool ThroughputCalculator_isComplete(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes only the calculator and returns nothing. It works on state already held, which
  /// getReading then exposes.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_finalizeResult___")]
  public static extern void ThroughputCalculator_finalizeResult(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Switches super-speed use on or off through a bool. It mirrors StageConfig's m_useSuperspeed
  /// field, but applies to this one calculator.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_setUseSuperSpeed___")]
  public static extern void ThroughputCalculator_setUseSuperSpeed(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  /// <summary>
  /// Sets the desired sample count as a byte, so values above 255 cannot be expressed. StageConfig
  /// carries a field of the same name and type.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_setDesiredNumberOfSamples___")]
  public static extern void ThroughputCalculator_setDesiredNumberOfSamples(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Returns the target byte total as a long, read from the calculator.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_getTotalTargetBytes___")]
  public static extern long ThroughputCalculator_getTotalTargetBytes(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the target duration as a long; its unit is defined by the native calculator.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_getTotalTargetDuration___")]
  public static extern long ThroughputCalculator_getTotalTargetDuration(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Four updatePacketLoss overloads take four, three, two and one short after the calculator
  /// handle. Only trailing arguments are dropped, and every value shares the 16-bit signed range of
  /// the Reading packet counters.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_updatePacketLoss__SWIG_0___")]
  public static extern void ThroughputCalculator_updatePacketLoss__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2, short jarg3, short jarg4, short jarg5);
  /// <summary>
  /// Three short arguments: _SWIG_0 without its last value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_updatePacketLoss__SWIG_1___")]
  public static extern void ThroughputCalculator_updatePacketLoss__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2, short jarg3, short jarg4);
  /// <summary>
  /// Two short arguments.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_updatePacketLoss__SWIG_2___")]
  public static extern void ThroughputCalculator_updatePacketLoss__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2, short jarg3);
  /// <summary>
  /// One short argument, the shortest form of updatePacketLoss.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_updatePacketLoss__SWIG_3___")]
  public static extern void ThroughputCalculator_updatePacketLoss__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);
  /// <summary>
  /// Passes the connection count as a byte, 0 through 255. Reading stores m_numConnections as a
  /// long, so this entry accepts a narrower range than the field it may feed.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_updateConnectionCount___")]
  public static extern void ThroughputCalculator_updateConnectionCount(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Returns the failed-connection count as a ushort, the same type as Reading's
  /// m_numFailedConnections.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_getNumFailedConnections___")]
  public static extern ushort ThroughputCalculator_getNumFailedConnections(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes no value besides the calculator. It marks a condition rather than setting a level, and
  /// no entry here clears it again.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_setEarlyStopTriggered___")]
  public static extern void ThroughputCalculator_setEarlyStopTriggered(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the calculator's clock as an IntPtr. The pointer belongs with the calculator it was
  /// read from.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThroughputCalculator_getClock___")]
  public static extern IntPtr ThroughputCalculator_getClock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a BaseStage. BaseStage itself has no constructor entry here, so BaseStage handles
  /// come from elsewhere, for example through Stage_SWIGUpcast.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_BaseStage___")]
  public static extern void delete_BaseStage(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Cancels a BaseStage through its handle; Stage_cancel below does the same for a Stage handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_BaseStage_cancel___")]
  public static extern void BaseStage_cancel(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Completes a BaseStage through its handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_BaseStage_complete___")]
  public static extern void BaseStage_complete(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a Stage. No new_Stage entry exists here either, so Stage pointers reach managed code
  /// from other calls.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_Stage___")]
  public static extern void delete_Stage(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Runs the stage on the calling thread. Nothing here marks it as asynchronous, so the caller
  /// stays inside native code until it returns.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Stage_run___")]
  public static extern void Stage_run(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Cancels a Stage. Its signature matches BaseStage_cancel, one entry per class in the hierarchy.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Stage_cancel___")]
  public static extern void Stage_cancel(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Completes a Stage; paired with BaseStage_complete in the same way as cancel.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Stage_complete___")]
  public static extern void Stage_complete(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// StageConfig has thirteen constructor overloads. _SWIG_0 takes nothing, and _SWIG_n for n from
  /// 1 to 12 takes 13 - n arguments, dropping one trailing argument each time. For example, _SWIG_5
  /// takes eight, from the int through the long at position eight. The first argument, an int, is
  /// present in every overload that has arguments.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_0___")]
  public static extern IntPtr new_StageConfig__SWIG_0();
  /// <summary>
  /// The full twelve-argument form: an int, a byte, a ushort, two longs, a byte, a uint, a long, a
  /// bool, a long and two ints. Overloads _SWIG_2 to _SWIG_12 are prefixes of this list.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_1___")]
  public static extern IntPtr new_StageConfig__SWIG_1(int jarg1, byte jarg2, ushort jarg3, long jarg4, long jarg5, byte jarg6, uint jarg7, long jarg8, bool jarg9, long jarg10, int jarg11, int jarg12);
  /// <summary>
  /// Eleven arguments; only the final int is left to the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_2___")]
  public static extern IntPtr new_StageConfig__SWIG_2(int jarg1, byte jarg2, ushort jarg3, long jarg4, long jarg5, byte jarg6, uint jarg7, long jarg8, bool jarg9, long jarg10, int jarg11);
  /// <summary>
  /// Ten arguments, ending at the long that _SWIG_2 follows with an int.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_3___")]
  public static extern IntPtr new_StageConfig__SWIG_3(int jarg1, byte jarg2, ushort jarg3, long jarg4, long jarg5, byte jarg6, uint jarg7, long jarg8, bool jarg9, long jarg10);
  /// <summary>
  /// Nine arguments, ending at the bool.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_4___")]
  public static extern IntPtr new_StageConfig__SWIG_4(int jarg1, byte jarg2, ushort jarg3, long jarg4, long jarg5, byte jarg6, uint jarg7, long jarg8, bool jarg9);
  /// <summary>
  /// Eight arguments, ending at the long after the uint.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_5___")]
  public static extern IntPtr new_StageConfig__SWIG_5(int jarg1, byte jarg2, ushort jarg3, long jarg4, long jarg5, byte jarg6, uint jarg7, long jarg8);
  /// <summary>
  /// Seven arguments, ending at the uint.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_6___")]
  public static extern IntPtr new_StageConfig__SWIG_6(int jarg1, byte jarg2, ushort jarg3, long jarg4, long jarg5, byte jarg6, uint jarg7);
  /// <summary>
  /// Six arguments, ending at the second byte.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_7___")]
  public static extern IntPtr new_StageConfig__SWIG_7(int jarg1, byte jarg2, ushort jarg3, long jarg4, long jarg5, byte jarg6);
  /// <summary>
  /// Five arguments, ending at the two longs.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_8___")]
  public static extern IntPtr new_StageConfig__SWIG_8(int jarg1, byte jarg2, ushort jarg3, long jarg4, long jarg5);
  /// <summary>
  /// Four arguments, ending at the first long.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_9___")]
  public static extern IntPtr new_StageConfig__SWIG_9(int jarg1, byte jarg2, ushort jarg3, long jarg4);
  /// <summary>
  /// Three arguments: int, byte and ushort.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_10___")]
  public static extern IntPtr new_StageConfig__SWIG_10(int jarg1, byte jarg2, ushort jarg3);
  /// <summary>
  /// Two arguments: an int and a byte.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_11___")]
  public static extern IntPtr new_StageConfig__SWIG_11(int jarg1, byte jarg2);
  /// <summary>
  /// A single int: the shortest form with arguments. Everything after it comes from native
  /// defaults.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StageConfig__SWIG_12___")]
  public static extern IntPtr new_StageConfig__SWIG_12(int jarg1);
  /// <summary>
  /// Releases a StageConfig from any constructor. A StageConfig handle passed to
  /// VectorStageConfig_Add or SuiteConfig_addStageConfig is a separate wrapper with its own
  /// lifetime, and that handle must stay valid through those calls.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_StageConfig___")]
  public static extern void delete_StageConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_stage crosses as an int, the enum form. The setter accepts any int, including values that
  /// match no native member.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_stage_set___")]
  public static extern void StageConfig_m_stage_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_stage_get___")]
  public static extern int StageConfig_m_stage_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_testDuration is a ushort, so it cannot exceed 65535 in whatever unit the native side uses.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_testDuration_set___")]
  public static extern void StageConfig_m_testDuration_set(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_testDuration_get___")]
  public static extern ushort StageConfig_m_testDuration_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_testSize is a signed 64-bit size.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_testSize_set___")]
  public static extern void StageConfig_m_testSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_testSize_get___")]
  public static extern long StageConfig_m_testSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_packetSize is also a long, the same width as m_testSize.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_packetSize_set___")]
  public static extern void StageConfig_m_packetSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_packetSize_get___")]
  public static extern long StageConfig_m_packetSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_numThreads is a byte, 0 through 255, matching ThroughputStatistics' m_numThreads.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_numThreads_set___")]
  public static extern void StageConfig_m_numThreads_set(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_numThreads_get___")]
  public static extern byte StageConfig_m_numThreads_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_networkTimeout is a byte, so the timeout is limited to 255 units. Values above that must be
  /// cut down before reaching the setter.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_networkTimeout_set___")]
  public static extern void StageConfig_m_networkTimeout_set(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_networkTimeout_get___")]
  public static extern byte StageConfig_m_networkTimeout_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_numPings is a uint; an unchecked cast of a negative int arrives as a large count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_numPings_set___")]
  public static extern void StageConfig_m_numPings_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_numPings_get___")]
  public static extern uint StageConfig_m_numPings_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_latencyResultType is an int carrying an enum value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_latencyResultType_set___")]
  public static extern void StageConfig_m_latencyResultType_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_latencyResultType_get___")]
  public static extern int StageConfig_m_latencyResultType_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_useSuperspeed is a bool field with 4-byte marshalling; ThroughputCalculator_setUseSuperSpeed
  /// sets the same kind of switch on a calculator.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_useSuperspeed_set___")]
  public static extern void StageConfig_m_useSuperspeed_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_useSuperspeed_get___")]
  public static extern bool StageConfig_m_useSuperspeed_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_desiredNumberOfSamples is a byte, matching ThroughputCalculator_setDesiredNumberOfSamples.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_desiredNumberOfSamples_set___")]
  public static extern void StageConfig_m_desiredNumberOfSamples_set(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_desiredNumberOfSamples_get___")]
  public static extern byte StageConfig_m_desiredNumberOfSamples_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_packetLossDelay is a long, the same type as the second argument of
  /// new_PacketLossStageConfig__SWIG_0.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_packetLossDelay_set___")]
  public static extern void StageConfig_m_packetLossDelay_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_packetLossDelay_get___")]
  public static extern long StageConfig_m_packetLossDelay_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_enableThroughputStats is a bool switch, stored in the config rather than passed per call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_enableThroughputStats_set___")]
  public static extern void StageConfig_m_enableThroughputStats_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_enableThroughputStats_get___")]
  public static extern bool StageConfig_m_enableThroughputStats_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_throughputMinUpdateFrequency is a long. The setter accepts any long, so range checks belong
  /// to the caller.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_throughputMinUpdateFrequency_set___")]
  public static extern void StageConfig_m_throughputMinUpdateFrequency_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_throughputMinUpdateFrequency_get___")]
  public static extern long StageConfig_m_throughputMinUpdateFrequency_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_sndBufferSize and m_rcvBufferSize below are signed ints, so negative values can be written
  /// and must be screened by the caller if they are not wanted.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_sndBufferSize_set___")]
  public static extern void StageConfig_m_sndBufferSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_sndBufferSize_get___")]
  public static extern int StageConfig_m_sndBufferSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_rcvBufferSize is a signed int paired with m_sndBufferSize.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_rcvBufferSize_set___")]
  public static extern void StageConfig_m_rcvBufferSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_rcvBufferSize_get___")]
  public static extern int StageConfig_m_rcvBufferSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_traceHost is a string. The setter marshals a temporary native copy of the managed string,
  /// and the getter returns a fresh managed string on each call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_traceHost_set___")]
  public static extern void StageConfig_m_traceHost_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_traceHost_get___")]
  public static extern string StageConfig_m_traceHost_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_jsonPayload is set and read as a whole string. Each get copies the entire payload into a new
  /// managed string, so repeated reads of a large payload repeat that copy.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_jsonPayload_set___")]
  public static extern void StageConfig_m_jsonPayload_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_jsonPayload_get___")]
  public static extern string StageConfig_m_jsonPayload_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_blockSize is a uint.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_blockSize_set___")]
  public static extern void StageConfig_m_blockSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_blockSize_get___")]
  public static extern uint StageConfig_m_blockSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_transferFlags is a byte, the same type ISocket_setTransferFlags takes, so up to eight flag
  /// bits fit.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_transferFlags_set___")]
  public static extern void StageConfig_m_transferFlags_set(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_transferFlags_get___")]
  public static extern byte StageConfig_m_transferFlags_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_enableServerUpload is a bool switch with 4-byte marshalling.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_enableServerUpload_set___")]
  public static extern void StageConfig_m_enableServerUpload_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_enableServerUpload_get___")]
  public static extern bool StageConfig_m_enableServerUpload_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_primaryMeasureMethod is an int; Reading keeps its own m_measureMethod of the same type.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_primaryMeasureMethod_set___")]
  public static extern void StageConfig_m_primaryMeasureMethod_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StageConfig_m_primaryMeasureMethod_get___")]
  public static extern int StageConfig_m_primaryMeasureMethod_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// LatencyStageConfig has four constructors: _SWIG_0 takes an int, a uint and a byte, and each
  /// later overload drops the last argument down to _SWIG_3 with none. Because
  /// LatencyStageConfig_SWIGSmartPtrUpcast exists below, its pointers can be converted for use
  /// where a StageConfig is expected.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_LatencyStageConfig__SWIG_0___")]
  public static extern IntPtr new_LatencyStageConfig__SWIG_0(int jarg1, uint jarg2, byte jarg3);
  /// <summary>
  /// The int and uint without the trailing byte.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_LatencyStageConfig__SWIG_1___")]
  public static extern IntPtr new_LatencyStageConfig__SWIG_1(int jarg1, uint jarg2);
  /// <summary>
  /// Only the int.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_LatencyStageConfig__SWIG_2___")]
  public static extern IntPtr new_LatencyStageConfig__SWIG_2(int jarg1);
  /// <summary>
  /// No arguments; all values come from native defaults.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_LatencyStageConfig__SWIG_3___")]
  public static extern IntPtr new_LatencyStageConfig__SWIG_3();
  /// <summary>
  /// Releases a LatencyStageConfig from any of its four constructors.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_LatencyStageConfig___")]
  public static extern void delete_LatencyStageConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// PacketLossStageConfig has three constructors: a uint and a long, the uint alone, or nothing.
  /// Only trailing arguments are dropped.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_PacketLossStageConfig__SWIG_0___")]
  public static extern IntPtr new_PacketLossStageConfig__SWIG_0(uint jarg1, long jarg2);
  /// <summary>
  /// Only the uint; the long is left to the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_PacketLossStageConfig__SWIG_1___")]
  public static extern IntPtr new_PacketLossStageConfig__SWIG_1(uint jarg1);
  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_PacketLossStageConfig__SWIG_2___")]
  public static extern IntPtr new_PacketLossStageConfig__SWIG_2();
  /// <summary>
  /// Releases a PacketLossStageConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_PacketLossStageConfig___")]
  public static extern void delete_PacketLossStageConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// TracerouteStageConfig takes two strings, or one string in _SWIG_1. Each string is marshalled
  /// as a temporary native copy for the duration of the call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_TracerouteStageConfig__SWIG_0___")]
  public static extern IntPtr new_TracerouteStageConfig__SWIG_0(string jarg1, string jarg2);
  /// <summary>
  /// One string; the second comes from the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_TracerouteStageConfig__SWIG_1___")]
  public static extern IntPtr new_TracerouteStageConfig__SWIG_1(string jarg1);
  /// <summary>
  /// Releases a TracerouteStageConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_TracerouteStageConfig___")]
  public static extern void delete_TracerouteStageConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// ISystemClock entries take a clock handle; SystemClockBase and SystemClock below expose the
  /// same operations under their own names. delete_ISystemClock releases a clock through its
  /// interface handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ISystemClock___")]
  public static extern void delete_ISystemClock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns current time in microseconds as a signed 64-bit value. A long holds microseconds for
  /// hundreds of thousands of years, so it cannot overflow in practice.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISystemClock_getCurrentTimeMicroSeconds___")]
  public static extern long ISystemClock_getCurrentTimeMicroSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns a timestamp string. The bool selects between two formats; _SWIG_1 below omits it and
  /// uses the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISystemClock_getCurrentTimeStamp__SWIG_0___")]
  public static extern string ISystemClock_getCurrentTimeStamp__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  /// <summary>
  /// The timestamp with the bool argument left to the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISystemClock_getCurrentTimeStamp__SWIG_1___")]
  public static extern string ISystemClock_getCurrentTimeStamp__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns monotonic time in microseconds. It is a separate reading from
  /// getCurrentTimeMicroSeconds, so elapsed-time arithmetic should not mix the two.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISystemClock_getMonotonicMicroSeconds___")]
  public static extern long ISystemClock_getMonotonicMicroSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns epoch time as a long; the unit is set natively.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISystemClock_getEpochTime___")]
  public static extern long ISystemClock_getEpochTime(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns a string naming the kind of monotonic clock in use; SystemClockBase exposes named
  /// constants for this kind of value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISystemClock_getMonotonicClockType___")]
  public static extern string ISystemClock_getMonotonicClockType(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reads a class constant through a call with no handle, so every use pays a native call unless
  /// the managed wrapper keeps the value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISystemClock_kOneSecondInMicros_get___")]
  public static extern long ISystemClock_kOneSecondInMicros_get();
  /// <summary>
  /// The same pattern as kOneSecondInMicros_get: a constant read through a call with no handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISystemClock_kOneMillisecondInMicros_get___")]
  public static extern long ISystemClock_kOneMillisecondInMicros_get();
  /// <summary>
  /// Reads string constants of SystemClockBase without a handle. Each call returns a new managed
  /// string, so comparisons against these values should use string equality, not reference
  /// equality.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClockBase_kClockMonotonic_get___")]
  public static extern string SystemClockBase_kClockMonotonic_get();
  /// <summary>
  /// The time-of-day counterpart of kClockMonotonic, read the same way.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClockBase_kClockTimeOfDay_get___")]
  public static extern string SystemClockBase_kClockTimeOfDay_get();
  /// <summary>
  /// SystemClockBase's own versions of the ISystemClock calls, each taking a SystemClockBase
  /// handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClockBase_getCurrentTimeMicroSeconds___")]
  public static extern long SystemClockBase_getCurrentTimeMicroSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The format-selecting timestamp on SystemClockBase, with the bool passed explicitly.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClockBase_getCurrentTimeStamp__SWIG_0___")]
  public static extern string SystemClockBase_getCurrentTimeStamp__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  /// <summary>
  /// The timestamp with the bool left to the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClockBase_getCurrentTimeStamp__SWIG_1___")]
  public static extern string SystemClockBase_getCurrentTimeStamp__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Monotonic microseconds read through a SystemClockBase handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClockBase_getMonotonicMicroSeconds___")]
  public static extern long SystemClockBase_getMonotonicMicroSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The monotonic clock-type string read through SystemClockBase.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClockBase_getMonotonicClockType___")]
  public static extern string SystemClockBase_getMonotonicClockType(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a SystemClockBase.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_SystemClockBase___")]
  public static extern void delete_SystemClockBase(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates the concrete SystemClock. SystemClock_SWIGSmartPtrUpcast converts its pointer for use
  /// through the base clock types.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_SystemClock___")]
  public static extern IntPtr new_SystemClock();
  /// <summary>
  /// SystemClock overrides only getEpochTime among the clock entries here; its other clock calls go
  /// through the base-class entry points after an upcast.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClock_getEpochTime___")]
  public static extern long SystemClock_getEpochTime(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a SystemClock from new_SystemClock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_SystemClock___")]
  public static extern void delete_SystemClock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a SuiteClock from an int and a handle. The handle is another object the new clock
  /// works with, and the wrapper behind it must stay alive through this call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_SuiteClock___")]
  public static extern IntPtr new_SuiteClock(int jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Releases a SuiteClock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_SuiteClock___")]
  public static extern void delete_SuiteClock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns elapsed microseconds as a long, measured by this clock rather than read from the
  /// system clock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteClock_getElapsedMicroSeconds___")]
  public static extern long SuiteClock_getElapsedMicroSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the clock type as an int, the enum form; InvalidTimestampNotice stores an int of the
  /// same kind.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteClock_getClockType___")]
  public static extern int SuiteClock_getClockType(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the monotonic clock-type string through a SuiteClock handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteClock_getMonotonicClockType___")]
  public static extern string SuiteClock_getMonotonicClockType(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// ILock entries work on a lock interface handle; Lock below has the same three operations.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ILock___")]
  public static extern void delete_ILock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The C# name ends in an underscore because lock is a C# keyword and cannot be a method name;
  /// the export itself ends in four underscores. Each call crosses into native code and may block
  /// there, and the bool reports the native result.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ILock_lock____")]
  public static extern bool ILock_lock_(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases the lock and reports success as a bool; it is paired with a prior lock_ or a
  /// successful trylock on the same handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ILock_unlock___")]
  public static extern bool ILock_unlock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Tries to take the lock without waiting and reports the outcome as a bool. unlock is only
  /// appropriate after a true result.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ILock_trylock___")]
  public static extern bool ILock_trylock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a thread through its interface handle; Thread below has its own delete entry.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_IThread___")]
  public static extern void delete_IThread(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Waits for the thread and returns an IntPtr, the thread's result in pointer form. ThreadContext
  /// carries a retval member of pointer type.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IThread_join___")]
  public static extern IntPtr IThread_join(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a semaphore through its interface handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ISemaphore___")]
  public static extern void delete_ISemaphore(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Blocks the calling thread inside native code until the semaphore allows it through; managed
  /// cancellation cannot interrupt the wait.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISemaphore_wait___")]
  public static extern void ISemaphore_wait(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Signals the semaphore, letting one waiter proceed.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISemaphore_signal___")]
  public static extern void ISemaphore_signal(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the semaphore count as an int, a snapshot that another thread can change right after
  /// the call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISemaphore_value___")]
  public static extern int ISemaphore_value(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a thread factory through its interface handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_IThreadFactory___")]
  public static extern void delete_IThreadFactory(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a lock and returns its raw pointer; the result is used with ILock_* or delete_ILock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IThreadFactory_createLock___")]
  public static extern IntPtr IThreadFactory_createLock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a thread from two handles besides the factory; _SWIG_1 below takes one. Both handles'
  /// wrappers must remain valid through the call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IThreadFactory_createThread__SWIG_0___")]
  public static extern IntPtr IThreadFactory_createThread__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Creates a thread from a single handle argument.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IThreadFactory_createThread__SWIG_1___")]
  public static extern IntPtr IThreadFactory_createThread__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Creates a semaphore with a uint initial count; _SWIG_1 below leaves the count to the native
  /// default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IThreadFactory_createSemaphore__SWIG_0___")]
  public static extern IntPtr IThreadFactory_createSemaphore__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Creates a semaphore with the default initial count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IThreadFactory_createSemaphore__SWIG_1___")]
  public static extern IntPtr IThreadFactory_createSemaphore__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a LockRef around the lock referenced by jarg1. The lock's own wrapper must stay valid
  /// while the LockRef uses it.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_LockRef___")]
  public static extern IntPtr new_LockRef(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a LockRef. Its handle and the underlying lock's handle are released separately.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_LockRef___")]
  public static extern void delete_LockRef(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reports whether the LockRef currently holds its lock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_LockRef_isLocked___")]
  public static extern bool LockRef_isLocked(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a concrete Lock with no arguments; Lock_SWIGUpcast converts its pointer to the
  /// interface type.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Lock___")]
  public static extern IntPtr new_Lock();
  /// <summary>
  /// Releases a Lock from new_Lock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_Lock___")]
  public static extern void delete_Lock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Lock's version of lock_, named with a trailing underscore for the same keyword reason as
  /// ILock_lock_.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Lock_lock____")]
  public static extern bool Lock_lock_(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases the Lock; paired with lock_ or a successful trylock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Lock_unlock___")]
  public static extern bool Lock_unlock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Non-blocking attempt on a Lock, with the outcome as a bool.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Lock_trylock___")]
  public static extern bool Lock_trylock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a ThreadContext from two handles, which match the run-method and argument members that
  /// the accessors below expose.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThreadContext___")]
  public static extern IntPtr new_ThreadContext(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Sets the context's argument member from a handle and reads it back as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadContext_m_args_set___")]
  public static extern void ThreadContext_m_args_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadContext_m_args_get___")]
  public static extern IntPtr ThreadContext_m_args_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Sets the method the thread will run. A later get returns a raw pointer, not a callable
  /// delegate.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadContext_m_runMethod_set___")]
  public static extern void ThreadContext_m_runMethod_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadContext_m_runMethod_get___")]
  public static extern IntPtr ThreadContext_m_runMethod_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Holds the thread's return value as a pointer; Thread_join also returns an IntPtr.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadContext_m_retval_set___")]
  public static extern void ThreadContext_m_retval_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadContext_m_retval_get___")]
  public static extern IntPtr ThreadContext_m_retval_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a ThreadContext.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ThreadContext___")]
  public static extern void delete_ThreadContext(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a Thread from two handles, the same shape as ThreadFactory_createThread.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Thread___")]
  public static extern IntPtr new_Thread(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Releases a Thread from new_Thread.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_Thread___")]
  public static extern void delete_Thread(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Waits for the Thread and returns its result pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Thread_join___")]
  public static extern IntPtr Thread_join(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a Semaphore with a uint initial count. An unchecked cast of -1 would arrive as
  /// 4294967295.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Semaphore___")]
  public static extern IntPtr new_Semaphore(uint jarg1);
  /// <summary>
  /// Releases a Semaphore.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_Semaphore___")]
  public static extern void delete_Semaphore(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Blocks inside native code until the Semaphore permits.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Semaphore_wait___")]
  public static extern void Semaphore_wait(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Signals the Semaphore.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Semaphore_signal___")]
  public static extern void Semaphore_signal(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the Semaphore count as a momentary int snapshot.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Semaphore_value___")]
  public static extern int Semaphore_value(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a ThreadFactory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ThreadFactory___")]
  public static extern void delete_ThreadFactory(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a lock through the concrete factory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadFactory_createLock___")]
  public static extern IntPtr ThreadFactory_createLock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The concrete factory has one createThread, with both handle arguments. The interface has a
  /// second, one-handle overload.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadFactory_createThread___")]
  public static extern IntPtr ThreadFactory_createThread(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Creates a semaphore with an explicit uint count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadFactory_createSemaphore__SWIG_0___")]
  public static extern IntPtr ThreadFactory_createSemaphore__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Creates a semaphore with the default count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadFactory_createSemaphore__SWIG_1___")]
  public static extern IntPtr ThreadFactory_createSemaphore__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a ThreadFactory with no arguments. ThreadFactory_SWIGSmartPtrUpcast converts it for
  /// use where the interface is expected, such as the Suite constructors.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ThreadFactory___")]
  public static extern IntPtr new_ThreadFactory();
  /// <summary>
  /// Reads a native default timeout constant as an int, with no handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DEFAULT_TIMEOUT_get___")]
  public static extern int DEFAULT_TIMEOUT_get();
  /// <summary>
  /// ISocket_InterfaceInfo stores three strings: ip, interface and macaddr. Each setter marshals a
  /// temporary copy, and each getter builds a new managed string.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_InterfaceInfo_m_ip_set___")]
  public static extern void ISocket_InterfaceInfo_m_ip_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_InterfaceInfo_m_ip_get___")]
  public static extern string ISocket_InterfaceInfo_m_ip_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The interface-name field, set and read as a string.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_InterfaceInfo_m_interface_set___")]
  public static extern void ISocket_InterfaceInfo_m_interface_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_InterfaceInfo_m_interface_get___")]
  public static extern string ISocket_InterfaceInfo_m_interface_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The hardware-address field, stored as a string rather than bytes.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_InterfaceInfo_m_macaddr_set___")]
  public static extern void ISocket_InterfaceInfo_m_macaddr_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_InterfaceInfo_m_macaddr_get___")]
  public static extern string ISocket_InterfaceInfo_m_macaddr_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates an empty InterfaceInfo whose strings start at native defaults.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ISocket_InterfaceInfo___")]
  public static extern IntPtr new_ISocket_InterfaceInfo();
  /// <summary>
  /// Releases an InterfaceInfo. Pointers returned by ISocket_interfaceInfo and the factory create
  /// calls are separate objects.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ISocket_InterfaceInfo___")]
  public static extern void delete_ISocket_InterfaceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a socket through its interface handle. close below is a separate call, so deleting
  /// and closing are distinct steps.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ISocket___")]
  public static extern void delete_ISocket(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the host string of the socket.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_getHost___")]
  public static extern string ISocket_getHost(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the port as an int, although the socket factories take ports as ushort, 0 through
  /// 65535.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_getPort___")]
  public static extern int ISocket_getPort(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reports whether the socket has been initialized, as a 4-byte-marshalled bool.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_isInitialized___")]
  public static extern bool ISocket_isInitialized(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Opens the socket and returns an IntPtr instead of a bool, so the outcome comes back as a
  /// native object. Error is one such type here.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_open___")]
  public static extern IntPtr ISocket_open(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Reads into the buffer referenced by jarg2 for up to jarg3 bytes, with two bool options;
  /// _SWIG_1 and _SWIG_2 drop them from the end. The buffer is a native object, not a managed
  /// array, so data has to be copied out afterwards through that buffer's accessors.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_read__SWIG_0___")]
  public static extern IntPtr ISocket_read__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, bool jarg4, bool jarg5);
  /// <summary>
  /// The read with one bool option; the second comes from the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_read__SWIG_1___")]
  public static extern IntPtr ISocket_read__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, bool jarg4);
  /// <summary>
  /// The read with only buffer and length.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_read__SWIG_2___")]
  public static extern IntPtr ISocket_read__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3);
  /// <summary>
  /// Writes from the buffer referenced by jarg2, with the same trailing-bool overload pattern as
  /// read. The returned IntPtr carries the outcome.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_write__SWIG_0___")]
  public static extern IntPtr ISocket_write__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, bool jarg4, bool jarg5);
  /// <summary>
  /// The buffer write with one bool.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_write__SWIG_1___")]
  public static extern IntPtr ISocket_write__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, bool jarg4);
  /// <summary>
  /// The buffer write with only buffer and length.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_write__SWIG_2___")]
  public static extern IntPtr ISocket_write__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3);
  /// <summary>
  /// Writes a managed string instead of a buffer handle. The marshaller passes a temporary native
  /// copy, so text outside the marshalled character set may not survive unchanged.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_write__SWIG_3___")]
  public static extern IntPtr ISocket_write__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3);
  /// <summary>
  /// The string write with the bool left to the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_write__SWIG_4___")]
  public static extern IntPtr ISocket_write__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// Returns the socket's interface information as a pointer that belongs with the socket.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_interfaceInfo___")]
  public static extern IntPtr ISocket_interfaceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Applies local interface settings from the handle in jarg2; the wrapper for that handle must
  /// stay valid through the call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_setLocalInterfaceConfig___")]
  public static extern void ISocket_setLocalInterfaceConfig(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Sets transfer flags as a byte; StageConfig's m_transferFlags has the same type.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_setTransferFlags___")]
  public static extern void ISocket_setTransferFlags(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Closes the socket without releasing the handle; delete_ISocket is still needed afterwards.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocket_close___")]
  public static extern void ISocket_close(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a socket from an address handle, a ushort port, a byte and two ints, and returns its
  /// raw pointer. _SWIG_1 takes only an int.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocketFactory_createSocket__SWIG_0___")]
  public static extern IntPtr ISocketFactory_createSocket__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, ushort jarg3, byte jarg4, int jarg5, int jarg6);
  /// <summary>
  /// Creates a UDP socket from an address handle and a ushort port. It is separate from
  /// createSocket and not one of its overloads.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocketFactory_createUdpSocket___")]
  public static extern IntPtr ISocketFactory_createUdpSocket(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, ushort jarg3);
  /// <summary>
  /// Creates a socket from a single int.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocketFactory_createSocket__SWIG_1___")]
  public static extern IntPtr ISocketFactory_createSocket__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Creates a name resolver from the factory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocketFactory_createNameResolver___")]
  public static extern IntPtr ISocketFactory_createNameResolver(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns interface information for the string host and ushort port; _SWIG_1 leaves the port to
  /// the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocketFactory_createInterfaceInfoForHost__SWIG_0___")]
  public static extern IntPtr ISocketFactory_createInterfaceInfoForHost__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ushort jarg3);
  /// <summary>
  /// Interface information for a host string alone.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ISocketFactory_createInterfaceInfoForHost__SWIG_1___")]
  public static extern IntPtr ISocketFactory_createInterfaceInfoForHost__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// Releases a socket factory through its interface handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ISocketFactory___")]
  public static extern void delete_ISocketFactory(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// SocketFactory repeats the ISocketFactory operations with the same argument types.
  /// SocketFactory_SWIGSmartPtrUpcast lets a concrete factory be passed where the interface is
  /// expected.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SocketFactory_createSocket__SWIG_0___")]
  public static extern IntPtr SocketFactory_createSocket__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, ushort jarg3, byte jarg4, int jarg5, int jarg6);
  /// <summary>
  /// The single-int socket creation on the concrete factory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SocketFactory_createSocket__SWIG_1___")]
  public static extern IntPtr SocketFactory_createSocket__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// UDP socket creation on the concrete factory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SocketFactory_createUdpSocket___")]
  public static extern IntPtr SocketFactory_createUdpSocket(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, ushort jarg3);
  /// <summary>
  /// Name resolver creation on the concrete factory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SocketFactory_createNameResolver___")]
  public static extern IntPtr SocketFactory_createNameResolver(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Interface information for a host and port from the concrete factory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SocketFactory_createInterfaceInfoForHost__SWIG_0___")]
  public static extern IntPtr SocketFactory_createInterfaceInfoForHost__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ushort jarg3);
  /// <summary>
  /// Interface information for a host alone.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SocketFactory_createInterfaceInfoForHost__SWIG_1___")]
  public static extern IntPtr SocketFactory_createInterfaceInfoForHost__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// Creates a SocketFactory with no arguments.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_SocketFactory___")]
  public static extern IntPtr new_SocketFactory();
  /// <summary>
  /// Releases a SocketFactory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_SocketFactory___")]
  public static extern void delete_SocketFactory(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates a RandomString from one string argument, which is marshalled as a temporary copy.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_RandomString___")]
  public static extern IntPtr new_RandomString(string jarg1);
  /// <summary>
  /// Returns the generated string as a fresh managed copy on each call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_RandomString_getString___")]
  public static extern string RandomString_getString(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a RandomString.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_RandomString___")]
  public static extern void delete_RandomString(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates an IpInfo, whose internal member is a native object and whose external member is a
  /// plain string.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_IpInfo___")]
  public static extern IntPtr new_IpInfo();
  /// <summary>
  /// The internal member is set from a handle and read back as a raw pointer, not a string like
  /// m_external.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IpInfo_m_internal_set___")]
  public static extern void IpInfo_m_internal_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IpInfo_m_internal_get___")]
  public static extern IntPtr IpInfo_m_internal_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The external member is a string, copied in on set and out on get.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IpInfo_m_external_set___")]
  public static extern void IpInfo_m_external_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IpInfo_m_external_get___")]
  public static extern string IpInfo_m_external_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases an IpInfo. Pointers from IpInfo_m_internal_get belong with it and must not be used
  /// after this call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_IpInfo___")]
  public static extern void delete_IpInfo(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// IpLookup takes three handles in _SWIG_0, or two handles and a signed byte in _SWIG_1. All
  /// handle wrappers must stay alive through construction.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_IpLookup__SWIG_0___")]
  public static extern IntPtr new_IpLookup__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// The form whose third argument is an sbyte, -128 through 127, instead of a handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_IpLookup__SWIG_1___")]
  public static extern IntPtr new_IpLookup__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, sbyte jarg3);
  /// <summary>
  /// Runs the lookup and returns an IntPtr. Results also travel through
  /// IProgressListener_ipLookupComplete, which receives a string and a handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IpLookup_lookup___")]
  public static extern IntPtr IpLookup_lookup(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases an IpLookup.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_IpLookup___")]
  public static extern void delete_IpLookup(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Error has three constructors: an int code with a string description, the code alone, or
  /// nothing. They match the m_code and m_description fields below.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Error__SWIG_0___")]
  public static extern IntPtr new_Error__SWIG_0(int jarg1, string jarg2);
  /// <summary>
  /// The code without a description.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Error__SWIG_1___")]
  public static extern IntPtr new_Error__SWIG_1(int jarg1);
  /// <summary>
  /// An Error with native default code and description.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Error__SWIG_2___")]
  public static extern IntPtr new_Error__SWIG_2();
  /// <summary>
  /// Builds an Error from the current native errno when given no argument, or from the int passed
  /// in _SWIG_1. The value is read on the native side, and this declaration does not set
  /// SetLastError.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Error_fromErrno__SWIG_0___")]
  public static extern IntPtr Error_fromErrno__SWIG_0();
  /// <summary>
  /// Builds an Error from an explicit int value rather than the current errno.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Error_fromErrno__SWIG_1___")]
  public static extern IntPtr Error_fromErrno__SWIG_1(int jarg1);
  /// <summary>
  /// Emits the Error together with the string jarg2. warn and log take the same arguments and
  /// differ only by entry point.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Error_warn___")]
  public static extern void Error_warn(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// Logs the Error with the string jarg2.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Error_log___")]
  public static extern void Error_log(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// m_code is an int, the same value the constructors and fromErrno supply.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Error_m_code_set___")]
  public static extern void Error_m_code_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Error_m_code_get___")]
  public static extern int Error_m_code_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_description is a string, replaced as a whole on set.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Error_m_description_set___")]
  public static extern void Error_m_description_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Error_m_description_get___")]
  public static extern string Error_m_description_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases an Error, including those returned as IntPtr by fromErrno.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_Error___")]
  public static extern void delete_Error(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// ConnectionScalingConfig takes a bool, a long and a byte in _SWIG_1, or nothing in _SWIG_0. The
  /// three accessor pairs below expose the same three types in the same order.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ConnectionScalingConfig__SWIG_0___")]
  public static extern IntPtr new_ConnectionScalingConfig__SWIG_0();
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ConnectionScalingConfig__SWIG_1___")]
  public static extern IntPtr new_ConnectionScalingConfig__SWIG_1(bool jarg1, long jarg2, byte jarg3);
  /// <summary>
  /// m_enabled is a 4-byte-marshalled bool.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ConnectionScalingConfig_m_enabled_set___")]
  public static extern void ConnectionScalingConfig_m_enabled_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ConnectionScalingConfig_m_enabled_get___")]
  public static extern bool ConnectionScalingConfig_m_enabled_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_scalingFactor is an integer long rather than a floating-point value, so any fraction has to
  /// be encoded by the caller.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ConnectionScalingConfig_m_scalingFactor_set___")]
  public static extern void ConnectionScalingConfig_m_scalingFactor_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ConnectionScalingConfig_m_scalingFactor_get___")]
  public static extern long ConnectionScalingConfig_m_scalingFactor_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_maxConnections is a byte, limited to 255, the same type
  /// ThroughputCalculator_updateConnectionCount takes.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ConnectionScalingConfig_m_maxConnections_set___")]
  public static extern void ConnectionScalingConfig_m_maxConnections_set(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ConnectionScalingConfig_m_maxConnections_get___")]
  public static extern byte ConnectionScalingConfig_m_maxConnections_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a ConnectionScalingConfig. DynamicAlgConfig keeps two such configs, one for upload
  /// and one for download.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ConnectionScalingConfig___")]
  public static extern void delete_ConnectionScalingConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// StableStopConfig takes four ushorts and four bools in _SWIG_1, in the same order as the eight
  /// accessor pairs below; _SWIG_0 takes nothing.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StableStopConfig__SWIG_0___")]
  public static extern IntPtr new_StableStopConfig__SWIG_0();
  /// <summary>
  /// The four ushorts come first, then the four bools.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_StableStopConfig__SWIG_1___")]
  public static extern IntPtr new_StableStopConfig__SWIG_1(ushort jarg1, ushort jarg2, ushort jarg3, ushort jarg4, bool jarg5, bool jarg6, bool jarg7, bool jarg8);
  /// <summary>
  /// m_fastEmaPeriod and m_slowEmaPeriod are separate ushort fields, each limited to 65535; the
  /// setters do not check their order relative to each other.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_fastEmaPeriod_set___")]
  public static extern void StableStopConfig_m_fastEmaPeriod_set(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_fastEmaPeriod_get___")]
  public static extern ushort StableStopConfig_m_fastEmaPeriod_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The slow period, stored separately from the fast one.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_slowEmaPeriod_set___")]
  public static extern void StableStopConfig_m_slowEmaPeriod_set(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_slowEmaPeriod_get___")]
  public static extern ushort StableStopConfig_m_slowEmaPeriod_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_stopCount is a ushort count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_stopCount_set___")]
  public static extern void StableStopConfig_m_stopCount_set(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_stopCount_get___")]
  public static extern ushort StableStopConfig_m_stopCount_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_stopDelta is a ushort, so the value is a whole number between 0 and 65535.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_stopDelta_set___")]
  public static extern void StableStopConfig_m_stopDelta_set(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_stopDelta_get___")]
  public static extern ushort StableStopConfig_m_stopDelta_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_endStopEnabled is a bool switch.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_endStopEnabled_set___")]
  public static extern void StableStopConfig_m_endStopEnabled_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_endStopEnabled_get___")]
  public static extern bool StableStopConfig_m_endStopEnabled_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_endReportEnabled is a bool switch independent of m_endStopEnabled.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_endReportEnabled_set___")]
  public static extern void StableStopConfig_m_endReportEnabled_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_endReportEnabled_get___")]
  public static extern bool StableStopConfig_m_endReportEnabled_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_loggingEnabled is a bool switch.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_loggingEnabled_set___")]
  public static extern void StableStopConfig_m_loggingEnabled_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_loggingEnabled_get___")]
  public static extern bool StableStopConfig_m_loggingEnabled_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_useAverageForStopCalculation is a bool that chooses what value the stop calculation uses.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_useAverageForStopCalculation_set___")]
  public static extern void StableStopConfig_m_useAverageForStopCalculation_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_StableStopConfig_m_useAverageForStopCalculation_get___")]
  public static extern bool StableStopConfig_m_useAverageForStopCalculation_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a StableStopConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_StableStopConfig___")]
  public static extern void delete_StableStopConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// DynamicAlgConfig has three constructors: none, ten mixed arguments, or three handles. The
  /// three handles match the stable-stop, upload and download members below.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DynamicAlgConfig__SWIG_0___")]
  public static extern IntPtr new_DynamicAlgConfig__SWIG_0();
  /// <summary>
  /// Four ushorts and two bools, then two handles at positions seven and eight, then two more
  /// bools. The four ushorts and the first two bools follow the type order of StableStopConfig's
  /// first six fields.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DynamicAlgConfig__SWIG_1___")]
  public static extern IntPtr new_DynamicAlgConfig__SWIG_1(ushort jarg1, ushort jarg2, ushort jarg3, ushort jarg4, bool jarg5, bool jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, bool jarg9, bool jarg10);
  /// <summary>
  /// Three handles, which match the three member configs: one StableStopConfig and two
  /// ConnectionScalingConfigs.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_DynamicAlgConfig__SWIG_2___")]
  public static extern IntPtr new_DynamicAlgConfig__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// The stable-stop member is set from a handle and read back as a raw pointer that belongs with
  /// this DynamicAlgConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicAlgConfig_m_stableStopConfig_set___")]
  public static extern void DynamicAlgConfig_m_stableStopConfig_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicAlgConfig_m_stableStopConfig_get___")]
  public static extern IntPtr DynamicAlgConfig_m_stableStopConfig_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The upload scaling member, set from a ConnectionScalingConfig handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicAlgConfig_m_uploadScalingConfig_set___")]
  public static extern void DynamicAlgConfig_m_uploadScalingConfig_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicAlgConfig_m_uploadScalingConfig_get___")]
  public static extern IntPtr DynamicAlgConfig_m_uploadScalingConfig_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The download scaling member, with the same types as the upload one.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicAlgConfig_m_downloadScalingConfig_set___")]
  public static extern void DynamicAlgConfig_m_downloadScalingConfig_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_DynamicAlgConfig_m_downloadScalingConfig_get___")]
  public static extern IntPtr DynamicAlgConfig_m_downloadScalingConfig_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a DynamicAlgConfig. Pointers read from its member getters must not be used after this
  /// call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_DynamicAlgConfig___")]
  public static extern void delete_DynamicAlgConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// ServerConfig takes two strings and a ushort in _SWIG_1, or nothing in _SWIG_0. The ushort
  /// matches m_port's type.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ServerConfig__SWIG_0___")]
  public static extern IntPtr new_ServerConfig__SWIG_0();
  /// <summary>
  /// Two strings and a port. Both strings are copied into native memory during the call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_ServerConfig__SWIG_1___")]
  public static extern IntPtr new_ServerConfig__SWIG_1(string jarg1, string jarg2, ushort jarg3);
  /// <summary>
  /// m_resolveEndpointDisableAAAA is a bool; AAAA is the DNS record type for IPv6 addresses.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_resolveEndpointDisableAAAA_set___")]
  public static extern void ServerConfig_m_resolveEndpointDisableAAAA_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_resolveEndpointDisableAAAA_get___")]
  public static extern bool ServerConfig_m_resolveEndpointDisableAAAA_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_resolveEndpointConnectTimeout is a byte, limited to 255 units.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_resolveEndpointConnectTimeout_set___")]
  public static extern void ServerConfig_m_resolveEndpointConnectTimeout_set(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_resolveEndpointConnectTimeout_get___")]
  public static extern byte ServerConfig_m_resolveEndpointConnectTimeout_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_resolveEndpointMaxConnectCount is a byte count.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_resolveEndpointMaxConnectCount_set___")]
  public static extern void ServerConfig_m_resolveEndpointMaxConnectCount_set(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_resolveEndpointMaxConnectCount_get___")]
  public static extern byte ServerConfig_m_resolveEndpointMaxConnectCount_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_port is a ushort, covering the full TCP/UDP port range of 0 through 65535.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_port_set___")]
  public static extern void ServerConfig_m_port_set(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_port_get___")]
  public static extern ushort ServerConfig_m_port_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_resolveEndpointMode is an int carrying an enum value.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_resolveEndpointMode_set___")]
  public static extern void ServerConfig_m_resolveEndpointMode_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_resolveEndpointMode_get___")]
  public static extern int ServerConfig_m_resolveEndpointMode_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_id is a signed int.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_id_set___")]
  public static extern void ServerConfig_m_id_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_id_get___")]
  public static extern int ServerConfig_m_id_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_url, m_host, m_name, m_sponsor and m_country are strings, each copied across on every set
  /// and get.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_url_set___")]
  public static extern void ServerConfig_m_url_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_url_get___")]
  public static extern string ServerConfig_m_url_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_host is stored apart from m_url, so changing one does not update the other.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_host_set___")]
  public static extern void ServerConfig_m_host_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_host_get___")]
  public static extern string ServerConfig_m_host_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_name is a string field.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_name_set___")]
  public static extern void ServerConfig_m_name_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_name_get___")]
  public static extern string ServerConfig_m_name_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_sponsor is a string field.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_sponsor_set___")]
  public static extern void ServerConfig_m_sponsor_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_sponsor_get___")]
  public static extern string ServerConfig_m_sponsor_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_country is a string field.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_country_set___")]
  public static extern void ServerConfig_m_country_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ServerConfig_m_country_get___")]
  public static extern string ServerConfig_m_country_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a ServerConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_ServerConfig___")]
  public static extern void delete_ServerConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// SuiteConfig has a default constructor and a one-handle constructor. Its contents are reached
  /// through getter and setter methods rather than field accessors.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_SuiteConfig__SWIG_0___")]
  public static extern IntPtr new_SuiteConfig__SWIG_0();
  /// <summary>
  /// Constructs from a single handle; the caller's wrapper stays valid through the call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_SuiteConfig__SWIG_1___")]
  public static extern IntPtr new_SuiteConfig__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases a SuiteConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_SuiteConfig___")]
  public static extern void delete_SuiteConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Adds one StageConfig. setStageConfigs below replaces the whole list at once.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_addStageConfig___")]
  public static extern void SuiteConfig_addStageConfig(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Sets the server config from a handle; getServerConfig returns a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_setServerConfig___")]
  public static extern void SuiteConfig_setServerConfig(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns the server config as an IntPtr that belongs with this SuiteConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getServerConfig___")]
  public static extern IntPtr SuiteConfig_getServerConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the stage list as a raw pointer, usable with the VectorStageConfig entry points.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getStageConfigs___")]
  public static extern IntPtr SuiteConfig_getStageConfigs(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Replaces the stage list with the vector referenced by jarg2.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_setStageConfigs___")]
  public static extern void SuiteConfig_setStageConfigs(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Sets the packet-loss config from a handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_setPacketLossConfig___")]
  public static extern void SuiteConfig_setPacketLossConfig(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns the packet-loss config as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getPacketLossConfig___")]
  public static extern IntPtr SuiteConfig_getPacketLossConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Sets the dynamic algorithm config from a handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_setDynamicAlgConfig___")]
  public static extern void SuiteConfig_setDynamicAlgConfig(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns the dynamic algorithm config as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getDynamicAlgConfig___")]
  public static extern IntPtr SuiteConfig_getDynamicAlgConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the configured identifier as a new managed string.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getUuid___")]
  public static extern string SuiteConfig_getUuid(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Replaces the identifier with a copy of the managed string.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_setUuid___")]
  public static extern void SuiteConfig_setUuid(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// Reads the rotN switch as a bool. Suite_setRotNUnsupported is a separate call on the Suite, not
  /// on this config.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getEnableRotN___")]
  public static extern bool SuiteConfig_getEnableRotN(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Sets the rotN switch.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_setEnableRotN___")]
  public static extern void SuiteConfig_setEnableRotN(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  /// <summary>
  /// Returns the bind configuration as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getBindConfig___")]
  public static extern IntPtr SuiteConfig_getBindConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Sets the bind configuration from a handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_setBindConfig___")]
  public static extern void SuiteConfig_setBindConfig(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Reads updates per second as a byte, 0 through 255.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getUpdatesPerSecond___")]
  public static extern byte SuiteConfig_getUpdatesPerSecond(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Sets updates per second as a byte. A value of 0 is accepted by the declaration and has to be
  /// guarded by callers if it is not wanted.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_setUpdatesPerSecond___")]
  public static extern void SuiteConfig_setUpdatesPerSecond(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);
  /// <summary>
  /// Returns the update sleep delay as a long. It has no matching setter here, so managed code can
  /// read this value but not change it directly.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SuiteConfig_getUpdateSleepDelay___")]
  public static extern long SuiteConfig_getUpdateSleepDelay(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// InvalidTimestampNotice stores a previous and a new timestamp as longs, a clock type as an int
  /// and a monotonic type as a string; IProgressListener_invalidTimestamp can carry one of these.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_InvalidTimestampNotice_m_prevTs_set___")]
  public static extern void InvalidTimestampNotice_m_prevTs_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_InvalidTimestampNotice_m_prevTs_get___")]
  public static extern long InvalidTimestampNotice_m_prevTs_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_newTs is stored separately from m_prevTs, so comparing the two is up to the reader.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_InvalidTimestampNotice_m_newTs_set___")]
  public static extern void InvalidTimestampNotice_m_newTs_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_InvalidTimestampNotice_m_newTs_get___")]
  public static extern long InvalidTimestampNotice_m_newTs_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_clockType is an int of the same kind SuiteClock_getClockType returns.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_InvalidTimestampNotice_m_clockType_set___")]
  public static extern void InvalidTimestampNotice_m_clockType_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_InvalidTimestampNotice_m_clockType_get___")]
  public static extern int InvalidTimestampNotice_m_clockType_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// m_monotonicType is a string of the same kind the clock getMonotonicClockType calls return.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_InvalidTimestampNotice_m_monotonicType_set___")]
  public static extern void InvalidTimestampNotice_m_monotonicType_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_InvalidTimestampNotice_m_monotonicType_get___")]
  public static extern string InvalidTimestampNotice_m_monotonicType_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Creates an empty InvalidTimestampNotice.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_InvalidTimestampNotice___")]
  public static extern IntPtr new_InvalidTimestampNotice();
  /// <summary>
  /// Releases an InvalidTimestampNotice.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_InvalidTimestampNotice___")]
  public static extern void delete_InvalidTimestampNotice(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Releases an IProgressListener. The listener entries after this are called by native code as
  /// callbacks once a listener is connected.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_IProgressListener___")]
  public static extern void delete_IProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The progress callback takes the listener and two more handles. It has no SwigExplicit
  /// counterpart here, unlike invalidTimestamp and ipLookupComplete.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IProgressListener_progress___")]
  public static extern void IProgressListener_progress(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// The complete callback takes the same three handles as progress and also has no SwigExplicit
  /// counterpart.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IProgressListener_complete___")]
  public static extern void IProgressListener_complete(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// The error callback follows the same three-handle shape.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IProgressListener_error___")]
  public static extern void IProgressListener_error(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Dispatches through the listener's virtual invalidTimestamp. The SwigExplicit variant below
  /// calls the listener class's own implementation directly, so a managed override can fall back to
  /// base behavior without calling back into itself.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IProgressListener_invalidTimestamp___")]
  public static extern void IProgressListener_invalidTimestamp(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Calls IProgressListener's own invalidTimestamp implementation rather than dispatching to an
  /// override.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IProgressListener_invalidTimestampSwigExplicitIProgressListener___")]
  public static extern void IProgressListener_invalidTimestampSwigExplicitIProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Carries a string between two handles. The string is copied into native memory only for this
  /// call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IProgressListener_ipLookupComplete___")]
  public static extern void IProgressListener_ipLookupComplete(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  /// <summary>
  /// The base-implementation form of ipLookupComplete, used by an override that wants the default
  /// behavior.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IProgressListener_ipLookupCompleteSwigExplicitIProgressListener___")]
  public static extern void IProgressListener_ipLookupCompleteSwigExplicitIProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  /// <summary>
  /// Creates a native IProgressListener with no arguments; director_connect below links it to
  /// managed callbacks.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_IProgressListener___")]
  public static extern IntPtr new_IProgressListener();
  /// <summary>
  /// Hands native code five managed delegates, one for each of the five listener callbacks declared
  /// above. The marshaller keeps a delegate alive only for the duration of this call. The managed
  /// listener must therefore keep references to all five for as long as native code may still
  /// invoke them, or a collected delegate leaves native code calling a dead function pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_IProgressListener_director_connect___")]
  public static extern void IProgressListener_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IProgressListener.SwigDelegateIProgressListener_0 delegate0, IProgressListener.SwigDelegateIProgressListener_1 delegate1, IProgressListener.SwigDelegateIProgressListener_2 delegate2, IProgressListener.SwigDelegateIProgressListener_3 delegate3, IProgressListener.SwigDelegateIProgressListener_4 delegate4);
  /// <summary>
  /// Sets the listener the Suite reports to. The listener wrapper and its connected delegates must
  /// stay alive while the Suite may still call back.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_setProgressListener___")]
  public static extern void Suite_setProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns the Suite's current listener as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getProgressListener___")]
  public static extern IntPtr Suite_getProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Advances the Suite to its next stage, based on the stage list in its SuiteConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_startNextStage___")]
  public static extern void Suite_startNextStage(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the current stage as an int index.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getCurrentStage___")]
  public static extern int Suite_getCurrentStage(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the current stage's type as an int enum, the same kind Reading stores in m_stageType.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getCurrentStageType___")]
  public static extern int Suite_getCurrentStageType(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the Suite's configuration as a raw pointer that belongs with the Suite.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getSuiteConfig___")]
  public static extern IntPtr Suite_getSuiteConfig(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the server object as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getServer___")]
  public static extern IntPtr Suite_getServer(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the socket factory the Suite uses.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getSocketFactory___")]
  public static extern IntPtr Suite_getSocketFactory(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the Suite's clock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getClock___")]
  public static extern IntPtr Suite_getClock(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the Suite's thread factory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getThreadFactory___")]
  public static extern IntPtr Suite_getThreadFactory(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Stores a Reading as a final result. The getter below takes an int argument for the stage to
  /// look up.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_setFinalReadingForStage___")]
  public static extern void Suite_setFinalReadingForStage(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns the final Reading stored for the int stage jarg2, as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getFinalReadingForStage___")]
  public static extern IntPtr Suite_getFinalReadingForStage(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Creates a Suite from four handles and returns its pointer. new_Suite takes the same four
  /// handle types; the two exports are separate entry points.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_create___")]
  public static extern IntPtr Suite_create(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  /// <summary>
  /// Cancels the current stage of the Suite.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_cancelStage___")]
  public static extern void Suite_cancelStage(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Marks rotN as unsupported on this Suite. No argument is taken, and no entry here reverses the
  /// setting.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_setRotNUnsupported___")]
  public static extern void Suite_setRotNUnsupported(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Marks encryption as unsupported. Like setRotNUnsupported, it takes only the Suite handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_setEncryptionUnsupported___")]
  public static extern void Suite_setEncryptionUnsupported(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Installs an encryptor from a handle. The caller's wrapper for that object stays valid through
  /// the call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_setEncryptor___")]
  public static extern void Suite_setEncryptor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// Returns a new command encryptor as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_createCommandEncryptor___")]
  public static extern IntPtr Suite_createCommandEncryptor(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns the Suite's interface information as a raw pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Suite_getInterfaceInfo___")]
  public static extern IntPtr Suite_getInterfaceInfo(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Constructs a Suite directly from four handles, the same arguments Suite_create takes.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_Suite___")]
  public static extern IntPtr new_Suite(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  /// <summary>
  /// Releases a Suite. Pointers returned by its getters, such as the config, clock or final
  /// readings, must not be used after this call.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_Suite___")]
  public static extern void delete_Suite(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// SmoothingProgressListener wraps another listener handle, optionally with a long and a double.
  /// _SWIG_1 drops the double and _SWIG_2 keeps only the handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_SmoothingProgressListener__SWIG_0___")]
  public static extern IntPtr new_SmoothingProgressListener__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2, double jarg3);
  /// <summary>
  /// The wrapped listener and a long; the double comes from the native default.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_SmoothingProgressListener__SWIG_1___")]
  public static extern IntPtr new_SmoothingProgressListener__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);
  /// <summary>
  /// Only the wrapped listener handle.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_new_SmoothingProgressListener__SWIG_2___")]
  public static extern IntPtr new_SmoothingProgressListener__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Virtual progress dispatch for the smoothing listener. Every callback here has a SwigExplicit
  /// counterpart, unlike the base IProgressListener, where only two do.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_progress___")]
  public static extern void SmoothingProgressListener_progress(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Calls SmoothingProgressListener's own progress implementation directly, so a managed override
  /// can call base behavior without recursing into itself.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_progressSwigExplicitSmoothingProgressListener___")]
  public static extern void SmoothingProgressListener_progressSwigExplicitSmoothingProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Virtual complete dispatch.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_complete___")]
  public static extern void SmoothingProgressListener_complete(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Direct call to the class's own complete implementation.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_completeSwigExplicitSmoothingProgressListener___")]
  public static extern void SmoothingProgressListener_completeSwigExplicitSmoothingProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Virtual error dispatch.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_error___")]
  public static extern void SmoothingProgressListener_error(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Direct call to the class's own error implementation.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_errorSwigExplicitSmoothingProgressListener___")]
  public static extern void SmoothingProgressListener_errorSwigExplicitSmoothingProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Virtual invalidTimestamp dispatch.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_invalidTimestamp___")]
  public static extern void SmoothingProgressListener_invalidTimestamp(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Direct call to the class's own invalidTimestamp implementation.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_invalidTimestampSwigExplicitSmoothingProgressListener___")]
  public static extern void SmoothingProgressListener_invalidTimestampSwigExplicitSmoothingProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Virtual ipLookupComplete dispatch with the same handle, string and handle arguments as the
  /// base listener.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_ipLookupComplete___")]
  public static extern void SmoothingProgressListener_ipLookupComplete(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  /// <summary>
  /// Direct call to the class's own ipLookupComplete implementation.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_ipLookupCompleteSwigExplicitSmoothingProgressListener___")]
  public static extern void SmoothingProgressListener_ipLookupCompleteSwigExplicitSmoothingProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  /// <summary>
  /// Releases a SmoothingProgressListener.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_delete_SmoothingProgressListener___")]
  public static extern void delete_SmoothingProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Connects five managed delegates to a SmoothingProgressListener. The same keep-alive rule as
  /// the base listener applies: the managed object must hold all five delegates for as long as
  /// native code can still invoke them.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_director_connect___")]
  public static extern void SmoothingProgressListener_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_0 delegate0, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_1 delegate1, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_2 delegate2, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_3 delegate3, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_4 delegate4);
  /// <summary>
  /// Converts a raw Stage pointer into a pointer to its base class and returns the result. It takes
  /// and returns IntPtr rather than HandleRef, because it acts on a pointer while a wrapper is
  /// being built.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Stage_SWIGUpcast___")]
  public static extern IntPtr Stage_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// The SmartPtrUpcast form applies to types held through shared pointers: LatencyStageConfig here
  /// and the eight others below, nine in all. Stage, Lock and Thread use the plain Upcast form.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_LatencyStageConfig_SWIGSmartPtrUpcast___")]
  public static extern IntPtr LatencyStageConfig_SWIGSmartPtrUpcast(IntPtr jarg1);
  /// <summary>
  /// Shared-pointer upcast for PacketLossStageConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_PacketLossStageConfig_SWIGSmartPtrUpcast___")]
  public static extern IntPtr PacketLossStageConfig_SWIGSmartPtrUpcast(IntPtr jarg1);
  /// <summary>
  /// Shared-pointer upcast for TracerouteStageConfig.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_TracerouteStageConfig_SWIGSmartPtrUpcast___")]
  public static extern IntPtr TracerouteStageConfig_SWIGSmartPtrUpcast(IntPtr jarg1);
  /// <summary>
  /// Shared-pointer upcast for SystemClockBase.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClockBase_SWIGSmartPtrUpcast___")]
  public static extern IntPtr SystemClockBase_SWIGSmartPtrUpcast(IntPtr jarg1);
  /// <summary>
  /// Shared-pointer upcast for SystemClock.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SystemClock_SWIGSmartPtrUpcast___")]
  public static extern IntPtr SystemClock_SWIGSmartPtrUpcast(IntPtr jarg1);
  /// <summary>
  /// Plain upcast for Lock, on a raw pointer rather than a shared pointer.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Lock_SWIGUpcast___")]
  public static extern IntPtr Lock_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Plain upcast for Thread.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Thread_SWIGUpcast___")]
  public static extern IntPtr Thread_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Shared-pointer upcast for Semaphore, while Lock and Thread above use the plain form.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_Semaphore_SWIGSmartPtrUpcast___")]
  public static extern IntPtr Semaphore_SWIGSmartPtrUpcast(IntPtr jarg1);
  /// <summary>
  /// Shared-pointer upcast for ThreadFactory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_ThreadFactory_SWIGSmartPtrUpcast___")]
  public static extern IntPtr ThreadFactory_SWIGSmartPtrUpcast(IntPtr jarg1);
  /// <summary>
  /// Shared-pointer upcast for SocketFactory.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SocketFactory_SWIGSmartPtrUpcast___")]
  public static extern IntPtr SocketFactory_SWIGSmartPtrUpcast(IntPtr jarg1);
  /// <summary>
  /// Shared-pointer upcast for SmoothingProgressListener, the last of the twelve upcast entries.
  /// </summary>
  [DllImport("libooklasuite", EntryPoint="CSharp_JalvevanfSharedSuitefGenerated_SmoothingProgressListener_SWIGSmartPtrUpcast___")]
  public static extern IntPtr SmoothingProgressListener_SWIGSmartPtrUpcast(IntPtr jarg1);
}

}
