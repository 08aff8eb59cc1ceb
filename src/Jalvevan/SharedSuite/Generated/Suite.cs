/*
 * Wraps a native test-suite object behind a disposable handle and forwards each call to it.
 * Construction, whether through the public constructor or the static create, takes four dependency
 * wrappers and passes on only their native handles, so this object keeps no managed reference to
 * them. Getters that return other wrappers build a fresh managed object around each native
 * pointer; some return null for a zero pointer and others wrap it regardless. As in the other
 * wrappers, a pending native exception is rethrown after each call, and Dispose deletes the native
 * object once, and only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {
    public class Suite : IDisposable {
        private HandleRef swigCPtr;
        private bool swigCMemOwnBase;

        internal Suite(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Unlike create, this makes no zero-pointer check and wraps whatever native construction
        /// returns, then rethrows any pending exception. By that point the wrapper already owns the
        /// pointer, so after an exception the release is left to the finalizer.
        /// </summary>
        public Suite(SuiteConfig suiteConfig, ISocketFactory socketFactory, SuiteClock clock, IThreadFactory threadFactory)
            : this(libooklasuitePINVOKE.new_Suite(SuiteConfig.getCPtr(suiteConfig), ISocketFactory.getCPtr(socketFactory), SuiteClock.getCPtr(clock), IThreadFactory.getCPtr(threadFactory)), true) {
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        internal static HandleRef getCPtr(Suite obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~Suite() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same once-only release as the other wrappers: take the lock, delete the native object if
        /// owned, then zero the handle.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwnBase) {
                        swigCMemOwnBase = false;
                        libooklasuitePINVOKE.delete_Suite(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// A null listener is passed as a zero handle through getCPtr.
        /// </summary>
        public virtual void setProgressListener(IProgressListener arg0) {
            libooklasuitePINVOKE.Suite_setProgressListener(swigCPtr, IProgressListener.getCPtr(arg0));
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Each call returns a new wrapper marked as owning its pointer, or null for a zero
        /// pointer, so two calls never return the same managed instance.
        /// </summary>
        public virtual IProgressListener getProgressListener() {
            IntPtr cPtr = libooklasuitePINVOKE.Suite_getProgressListener(swigCPtr);
            IProgressListener ret = (cPtr == IntPtr.Zero) ? null : new IProgressListener(cPtr, true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual void startNextStage() {
            libooklasuitePINVOKE.Suite_startNextStage(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the stage as a plain int; getCurrentStageType returns the enum, cast from int
        /// with no range check.
        /// </summary>
        public virtual int getCurrentStage() {
            int ret = libooklasuitePINVOKE.Suite_getCurrentStage(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual StageType getCurrentStageType() {
            StageType ret = (StageType)libooklasuitePINVOKE.Suite_getCurrentStageType(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual SuiteConfig getSuiteConfig() {
            // Wrapped with ownership false, unlike the other getters here, and with no zero check,
            // so this never returns null.
            SuiteConfig ret = new SuiteConfig(libooklasuitePINVOKE.Suite_getSuiteConfig(swigCPtr), false);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual SWIGTYPE_p_boost__shared_ptrT_Ookla__Server_const_t getServer() {
            // Wrapped as owning, with no zero check, so a new non-null wrapper comes back on every
            // call.
            SWIGTYPE_p_boost__shared_ptrT_Ookla__Server_const_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ookla__Server_const_t(libooklasuitePINVOKE.Suite_getServer(swigCPtr), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual ISocketFactory getSocketFactory() {
            IntPtr cPtr = libooklasuitePINVOKE.Suite_getSocketFactory(swigCPtr);
            ISocketFactory ret = (cPtr == IntPtr.Zero) ? null : new ISocketFactory(cPtr, true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual SuiteClock getClock() {
            IntPtr cPtr = libooklasuitePINVOKE.Suite_getClock(swigCPtr);
            SuiteClock ret = (cPtr == IntPtr.Zero) ? null : new SuiteClock(cPtr, true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual IThreadFactory getThreadFactory() {
            IntPtr cPtr = libooklasuitePINVOKE.Suite_getThreadFactory(swigCPtr);
            IThreadFactory ret = (cPtr == IntPtr.Zero) ? null : new IThreadFactory(cPtr, true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual void setFinalReadingForStage(Reading reading) {
            libooklasuitePINVOKE.Suite_setFinalReadingForStage(swigCPtr, Reading.getCPtr(reading));
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Not virtual, unlike most methods here. The stage enum goes to native code as an int, and
        /// the result is always a new owning wrapper, never null.
        /// </summary>
        public SWIGTYPE_p_std__pairT_bool_Ookla__Reading_t getFinalReadingForStage(StageType type) {
            SWIGTYPE_p_std__pairT_bool_Ookla__Reading_t ret = new SWIGTYPE_p_std__pairT_bool_Ookla__Reading_t(libooklasuitePINVOKE.Suite_getFinalReadingForStage(swigCPtr, (int)type), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Takes the same four handles as the constructor, but returns null instead of a wrapper
        /// when native code returns a zero pointer.
        /// </summary>
        public static Suite create(SuiteConfig suiteConfig, ISocketFactory socketFactory, SuiteClock clock, IThreadFactory threadFactory) {
            IntPtr cPtr = libooklasuitePINVOKE.Suite_create(SuiteConfig.getCPtr(suiteConfig), ISocketFactory.getCPtr(socketFactory), SuiteClock.getCPtr(clock), IThreadFactory.getCPtr(threadFactory));
            Suite ret = (cPtr == IntPtr.Zero) ? null : new Suite(cPtr, true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual void cancelStage() {
            libooklasuitePINVOKE.Suite_cancelStage(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// This method, setEncryptionUnsupported and setEncryptor are not virtual, so subclasses
        /// cannot override them.
        /// </summary>
        public void setRotNUnsupported() {
            libooklasuitePINVOKE.Suite_setRotNUnsupported(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        public void setEncryptionUnsupported() {
            libooklasuitePINVOKE.Suite_setEncryptionUnsupported(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        public void setEncryptor(SWIGTYPE_p_boost__shared_ptrT_Ookla__IEncryptor_t encryptor) {
            libooklasuitePINVOKE.Suite_setEncryptor(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_Ookla__IEncryptor_t.getCPtr(encryptor));
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual SWIGTYPE_p_boost__shared_ptrT_Ookla__CommandEncryptor_t createCommandEncryptor() {
            SWIGTYPE_p_boost__shared_ptrT_Ookla__CommandEncryptor_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ookla__CommandEncryptor_t(libooklasuitePINVOKE.Suite_createCommandEncryptor(swigCPtr), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Wraps the nested ISocket.InterfaceInfo type as owning, with no zero check.
        /// </summary>
        public ISocket.InterfaceInfo getInterfaceInfo() {
            ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.Suite_getInterfaceInfo(swigCPtr), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
