/*
 * Wraps a native smoothing progress listener so that managed code can both call it and subclass
 * it. It sits between a native test suite and another `IProgressListener`, and takes a smoothing
 * duration and an optional variance percentage. The constructors create the native object and then
 * register managed callbacks, so native events reach any overrides in a derived class. Each public
 * method calls native code and then rethrows any exception a managed callback left pending.
 * Dispose frees the native object only when this wrapper owns it.
 */
namespace Jalvevan.SharedSuite.Generated
{
    using System;
    using System.Runtime.InteropServices;

    public class SmoothingProgressListener : IProgressListener
    {
        /// <summary>
        /// Hands native calls a zero handle when `obj` is null, rather than throwing.
        /// </summary>
        internal static HandleRef getCPtr(SmoothingProgressListener obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Holds the object lock so two concurrent disposals cannot both free the same native
        /// object. Clearing the ownership flag before the delete, and zeroing the handle
        /// afterwards, makes a second call do nothing. The base class then releases its own upcast
        /// handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwnDerived)
                    {
                        swigCMemOwnDerived = false;
                        libooklasuitePINVOKE.delete_SmoothingProgressListener(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// When a derived class overrides this method, the explicit native entry runs the native
        /// implementation directly. Otherwise the call would be routed back through the registered
        /// callback into the override and recurse. The same split is used by each of the other four
        /// event methods.
        /// </summary>
        public override void progress(Suite suite, Reading reading)
        {
          if (SwigDerivedClassHasMethod("progress", swigMethodTypes0))
              libooklasuitePINVOKE.SmoothingProgressListener_progressSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(reading));
          else
              libooklasuitePINVOKE.SmoothingProgressListener_progress(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(reading));
          // An exception thrown inside a managed callback during the native call is held as
          // pending and surfaces here on the caller's thread.
          if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        public override void complete(Suite suite, Reading finalReading)
        {
          if (SwigDerivedClassHasMethod("complete", swigMethodTypes1))
              libooklasuitePINVOKE.SmoothingProgressListener_completeSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(finalReading));
          else
              libooklasuitePINVOKE.SmoothingProgressListener_complete(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(finalReading));
          if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        public override void error(Suite suite, Error err)
        {
          if (SwigDerivedClassHasMethod("error", swigMethodTypes2))
              libooklasuitePINVOKE.SmoothingProgressListener_errorSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(suite), Error.getCPtr(err));
          else
              libooklasuitePINVOKE.SmoothingProgressListener_error(swigCPtr, Suite.getCPtr(suite), Error.getCPtr(err));
          if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        public override void invalidTimestamp(Suite ptr, InvalidTimestampNotice notice)
        {
          if (SwigDerivedClassHasMethod("invalidTimestamp", swigMethodTypes3))
              libooklasuitePINVOKE.SmoothingProgressListener_invalidTimestampSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(ptr), InvalidTimestampNotice.getCPtr(notice));
          else
              libooklasuitePINVOKE.SmoothingProgressListener_invalidTimestamp(swigCPtr, Suite.getCPtr(ptr), InvalidTimestampNotice.getCPtr(notice));
          if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        public override void ipLookupComplete(Suite ptr, string string_, IpInfo info)
        {
          if (SwigDerivedClassHasMethod("ipLookupComplete", swigMethodTypes4))
              libooklasuitePINVOKE.SmoothingProgressListener_ipLookupCompleteSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(ptr), string_, IpInfo.getCPtr(info));
          else
              libooklasuitePINVOKE.SmoothingProgressListener_ipLookupComplete(swigCPtr, Suite.getCPtr(ptr), string_, IpInfo.getCPtr(info));
          if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The base receives the pointer converted to its own native type and always owns that
        /// view. `cMemoryOwn` only decides whether Dispose deletes the derived object.
        /// </summary>
        internal SmoothingProgressListener(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SmoothingProgressListener_SWIGSmartPtrUpcast(cPtr), true) {
          swigCMemOwnDerived = cMemoryOwn;
          swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Native construction comes first. Callbacks are connected afterwards, because connecting
        /// needs `swigCPtr`.
        /// </summary>
        public SmoothingProgressListener(IProgressListener actualListener, long smoothingDuration, double variancePercentage) : this(libooklasuitePINVOKE.new_SmoothingProgressListener__SWIG_0(IProgressListener.getCPtr(actualListener), smoothingDuration, variancePercentage), true) {
          SwigDirectorConnect();
        }

        /// <summary>
        /// Omits `variancePercentage`, and its value is then left to the native constructor.
        /// </summary>
        public SmoothingProgressListener(IProgressListener actualListener, long smoothingDuration) : this(libooklasuitePINVOKE.new_SmoothingProgressListener__SWIG_1(IProgressListener.getCPtr(actualListener), smoothingDuration), true) {
          SwigDirectorConnect();
        }

        public SmoothingProgressListener(IProgressListener actualListener) : this(libooklasuitePINVOKE.new_SmoothingProgressListener__SWIG_2(IProgressListener.getCPtr(actualListener)), true) {
          SwigDirectorConnect();
        }

        /// <summary>
        /// Builds a delegate only for events that the runtime type overrides. Any other slot stays
        /// null, which the native side receives as no callback for that event.
        /// </summary>
        private void SwigDirectorConnect() {
          if (SwigDerivedClassHasMethod("progress", swigMethodTypes0))
            swigDelegate0 = new SwigDelegateSmoothingProgressListener_0(SwigDirectorMethodprogress);
          if (SwigDerivedClassHasMethod("complete", swigMethodTypes1))
            swigDelegate1 = new SwigDelegateSmoothingProgressListener_1(SwigDirectorMethodcomplete);
          if (SwigDerivedClassHasMethod("error", swigMethodTypes2))
            swigDelegate2 = new SwigDelegateSmoothingProgressListener_2(SwigDirectorMethoderror);
          if (SwigDerivedClassHasMethod("invalidTimestamp", swigMethodTypes3))
            swigDelegate3 = new SwigDelegateSmoothingProgressListener_3(SwigDirectorMethodinvalidTimestamp);
          if (SwigDerivedClassHasMethod("ipLookupComplete", swigMethodTypes4))
            swigDelegate4 = new SwigDelegateSmoothingProgressListener_4(SwigDirectorMethodipLookupComplete);
          libooklasuitePINVOKE.SmoothingProgressListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
        }

        /// <summary>
        /// `GetType()` gives the runtime type, so an override in a subclass has that subclass as
        /// its `DeclaringType`. For example, a subclass overriding only `progress` gets true for
        /// "progress" and false for "complete". A plain instance gets false for all five, because a
        /// type is not a subclass of itself.
        /// </summary>
        private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
            System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
            bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SmoothingProgressListener));
            return hasDerivedMethod;
        }

        /// <summary>
        /// The suite is wrapped without ownership, so disposing it leaves the native object alone.
        /// The reading is owned by the new wrapper. A zero pointer becomes null.
        /// </summary>
        private void SwigDirectorMethodprogress(IntPtr suite, IntPtr reading) {
          progress(new Suite(suite, false), (reading == IntPtr.Zero) ? null : new Reading(reading, true));
        }

        private void SwigDirectorMethodcomplete(IntPtr suite, IntPtr finalReading) {
          complete(new Suite(suite, false), (finalReading == IntPtr.Zero) ? null : new Reading(finalReading, true));
        }

        /// <summary>
        /// Both wrappers are non-owning, so the native side keeps responsibility for the error and
        /// suite objects.
        /// </summary>
        private void SwigDirectorMethoderror(IntPtr suite, IntPtr err) {
          error(new Suite(suite, false), new Error(err, false));
        }

        private void SwigDirectorMethodinvalidTimestamp(IntPtr ptr, IntPtr notice) {
          invalidTimestamp(new Suite(ptr, false), new InvalidTimestampNotice(notice, false));
        }

        private void SwigDirectorMethodipLookupComplete(IntPtr ptr, string string_, IntPtr info) {
          ipLookupComplete(new Suite(ptr, false), string_, new IpInfo(info, false));
        }

        /// <summary>
        /// Handle to the derived native object. It is zero once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        private bool swigCMemOwnDerived;

        /// <summary>
        /// The delegates are kept in fields because native code holds pointers to them. A delegate
        /// that is only local could be garbage-collected while native code can still invoke it.
        /// </summary>
        private SwigDelegateSmoothingProgressListener_0 swigDelegate0;
        private SwigDelegateSmoothingProgressListener_1 swigDelegate1;
        private SwigDelegateSmoothingProgressListener_2 swigDelegate2;
        private SwigDelegateSmoothingProgressListener_3 swigDelegate3;
        private SwigDelegateSmoothingProgressListener_4 swigDelegate4;

        public delegate void SwigDelegateSmoothingProgressListener_0(IntPtr suite, IntPtr reading);
        public delegate void SwigDelegateSmoothingProgressListener_1(IntPtr suite, IntPtr finalReading);
        public delegate void SwigDelegateSmoothingProgressListener_2(IntPtr suite, IntPtr err);
        public delegate void SwigDelegateSmoothingProgressListener_3(IntPtr ptr, IntPtr notice);
        public delegate void SwigDelegateSmoothingProgressListener_4(IntPtr ptr, string string_, IntPtr info);

        /// <summary>
        /// Exact parameter lists for the reflection lookup, one per event. The first two match but
        /// are used with different method names.
        /// </summary>
        private static Type[] swigMethodTypes0 = new Type[] { typeof(Suite), typeof(Reading) };
        private static Type[] swigMethodTypes1 = new Type[] { typeof(Suite), typeof(Reading) };
        private static Type[] swigMethodTypes2 = new Type[] { typeof(Suite), typeof(Error) };
        private static Type[] swigMethodTypes3 = new Type[] { typeof(Suite), typeof(InvalidTimestampNotice) };
        private static Type[] swigMethodTypes4 = new Type[] { typeof(Suite), typeof(string), typeof(IpInfo) };
  }
}
