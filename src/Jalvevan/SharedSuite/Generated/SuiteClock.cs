/*
 * Wraps a native clock built from a clock-type enum and an inner system clock, and reads elapsed
 * time, the clock type and a monotonic clock description from it. Ownership and release follow the
 * same once-only Dispose pattern as the other wrappers, and any pending native exception is
 * rethrown after each query.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {
    public class SuiteClock : IDisposable {
        private HandleRef swigCPtr;
        private bool swigCMemOwnBase;

        internal SuiteClock(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// clockType goes to native code as an int, and a null innerClock becomes a zero handle
        /// through getCPtr. No pending-exception check follows this construction.
        /// </summary>
        public SuiteClock(ThroughputClockType clockType, ISystemClock innerClock)
            : this(libooklasuitePINVOKE.new_SuiteClock((int)clockType, ISystemClock.getCPtr(innerClock)), true) {
        }

        internal static HandleRef getCPtr(SuiteClock obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~SuiteClock() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwnBase) {
                        swigCMemOwnBase = false;
                        libooklasuitePINVOKE.delete_SuiteClock(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Microseconds held in a long: one second is 1,000,000, so the type holds about 292,000
        /// years before it overflows.
        /// </summary>
        public long getElapsedMicroSeconds() {
            long ret = libooklasuitePINVOKE.SuiteClock_getElapsedMicroSeconds(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Cast back from int with no range check, like the other enum getters.
        /// </summary>
        public ThroughputClockType getClockType() {
            ThroughputClockType ret = (ThroughputClockType)libooklasuitePINVOKE.SuiteClock_getClockType(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string getMonotonicClockType() {
            string ret = libooklasuitePINVOKE.SuiteClock_getMonotonicClockType(swigCPtr);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
