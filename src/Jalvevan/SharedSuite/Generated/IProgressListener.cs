/*
 * Lets C# code receive progress, completion, error, invalid-timestamp and IP-lookup notifications
 * from the native suite by subclassing this listener. The public constructor creates the native
 * listener and then connects callbacks: reflection finds which of the five methods the subclass
 * overrides, a delegate is built for each, and all the delegates go to the native side in one
 * call. When native code fires a notification, the matching SwigDirectorMethod wraps the raw
 * pointers in C# objects and calls the virtual method, which reaches the override. Calling one of
 * these methods from C# goes the other way, into native code.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IProgressListener : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  /// <summary>
  /// The delegates are kept in fields so they stay reachable while native code holds them as
  /// callbacks; a field left null means the subclass did not override that method.
  /// </summary>
  private SwigDelegateIProgressListener_0 swigDelegate0;
  private SwigDelegateIProgressListener_1 swigDelegate1;
  private SwigDelegateIProgressListener_2 swigDelegate2;
  private SwigDelegateIProgressListener_3 swigDelegate3;
  private SwigDelegateIProgressListener_4 swigDelegate4;

  /// <summary>
  /// This constructor does not connect callbacks, so a listener wrapped from an existing native
  /// pointer never calls C# overrides.
  /// </summary>
  internal IProgressListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public IProgressListener() : this(libooklasuitePINVOKE.new_IProgressListener(), true) {
    SwigDirectorConnect();
  }

  internal static HandleRef getCPtr(IProgressListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IProgressListener() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IProgressListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void progress(Suite suite, Reading reading) {
    libooklasuitePINVOKE.IProgressListener_progress(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(reading));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void complete(Suite suite, Reading reading) {
    libooklasuitePINVOKE.IProgressListener_complete(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(reading));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void error(Suite suite, Error err) {
    libooklasuitePINVOKE.IProgressListener_error(swigCPtr, Suite.getCPtr(suite), Error.getCPtr(err));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void SwigDelegateIProgressListener_0(IntPtr suite, IntPtr reading);
  public delegate void SwigDelegateIProgressListener_1(IntPtr suite, IntPtr reading);
  public delegate void SwigDelegateIProgressListener_2(IntPtr suite, IntPtr err);
  public delegate void SwigDelegateIProgressListener_3(IntPtr arg0, IntPtr arg1);
  public delegate void SwigDelegateIProgressListener_4(IntPtr arg0, string arg1, IntPtr arg2);

  public virtual void invalidTimestamp(Suite arg0, InvalidTimestampNotice arg1) {
    // When a subclass overrides this method, the explicit native entry point is used; otherwise
    // the ordinary one is used.
    if (SwigDerivedClassHasMethod("invalidTimestamp", swigMethodTypes3))
      libooklasuitePINVOKE.IProgressListener_invalidTimestampSwigExplicitIProgressListener(swigCPtr, Suite.getCPtr(arg0), InvalidTimestampNotice.getCPtr(arg1));
    else
      libooklasuitePINVOKE.IProgressListener_invalidTimestamp(swigCPtr, Suite.getCPtr(arg0), InvalidTimestampNotice.getCPtr(arg1));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ipLookupComplete(Suite arg0, string arg1, IpInfo arg2) {
    if (SwigDerivedClassHasMethod("ipLookupComplete", swigMethodTypes4))
      libooklasuitePINVOKE.IProgressListener_ipLookupCompleteSwigExplicitIProgressListener(swigCPtr, Suite.getCPtr(arg0), arg1, IpInfo.getCPtr(arg2));
    else
      libooklasuitePINVOKE.IProgressListener_ipLookupComplete(swigCPtr, Suite.getCPtr(arg0), arg1, IpInfo.getCPtr(arg2));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("progress", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIProgressListener_0(SwigDirectorMethodprogress);
    if (SwigDerivedClassHasMethod("complete", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIProgressListener_1(SwigDirectorMethodcomplete);
    if (SwigDerivedClassHasMethod("error", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIProgressListener_2(SwigDirectorMethoderror);
    if (SwigDerivedClassHasMethod("invalidTimestamp", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIProgressListener_3(SwigDirectorMethodinvalidTimestamp);
    if (SwigDerivedClassHasMethod("ipLookupComplete", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIProgressListener_4(SwigDirectorMethodipLookupComplete);
    // All five delegates are passed together, with null for each method the subclass left alone.
    // Example: a subclass that overrides only progress and error passes delegates 0 and 2, and
    // null for 1, 3 and 4.
    libooklasuitePINVOKE.IProgressListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod finds the most-derived method with exactly these parameter types, and its
    // declaring type is a subclass only when a subclass declares it, so a plain IProgressListener
    // yields false for all five. If a method signature stops matching its swigMethodTypes array,
    // GetMethod returns null and reading DeclaringType throws.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IProgressListener));
    return hasDerivedMethod;
  }

  private void SwigDirectorMethodprogress(IntPtr suite, IntPtr reading) {
    // The suite is wrapped without ownership, so disposing that wrapper leaves the native suite
    // alone. A non-null reading is wrapped with ownership, so the C# side deletes it when that
    // wrapper is disposed or finalized; a zero pointer becomes null.
    progress(new Suite(suite, false), (reading == IntPtr.Zero) ? null : new Reading(reading, true));
  }

  private void SwigDirectorMethodcomplete(IntPtr suite, IntPtr reading) {
    complete(new Suite(suite, false), (reading == IntPtr.Zero) ? null : new Reading(reading, true));
  }

  private void SwigDirectorMethoderror(IntPtr suite, IntPtr err) {
    // The error here, like the notice and the IP info below, is wrapped without ownership, so its
    // wrapper never deletes the native object.
    error(new Suite(suite, false), new Error(err, false));
  }

  private void SwigDirectorMethodinvalidTimestamp(IntPtr arg0, IntPtr arg1) {
    invalidTimestamp(new Suite(arg0, false), new InvalidTimestampNotice(arg1, false));
  }

  private void SwigDirectorMethodipLookupComplete(IntPtr arg0, string arg1, IntPtr arg2) {
    ipLookupComplete(new Suite(arg0, false), arg1, new IpInfo(arg2, false));
  }

  /// <summary>
  /// Parameter lists for the reflection lookups, matched by index to swigDelegate0 through
  /// swigDelegate4 and to the five virtual method signatures.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Suite), typeof(Reading) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Suite), typeof(Reading) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Suite), typeof(Error) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Suite), typeof(InvalidTimestampNotice) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(Suite), typeof(string), typeof(IpInfo) };
}

}
