/*
 * Holds one test stage's settings in a native object and exposes each setting as a property that
 * reads or writes that object directly, with no managed copy kept. Construction goes through one
 * of thirteen public overloads, each forwarding its arguments to its own native constructor entry
 * and taking ownership of the result. Every member shares the handle in swigCPtr and the ownership
 * flag swigCMemOwnBase; Dispose or the finalizer releases the native object at most once and then
 * zeroes the handle. After each property access, any native exception recorded as pending is
 * rethrown in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {
    public class StageConfig : IDisposable {
        /// <summary>
        /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being
        /// collected while a native call that receives it is still running. After Dispose it holds
        /// a zero pointer.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native object. Dispose clears it before
        /// deleting, so the delete can happen at most once.
        /// </summary>
        private bool swigCMemOwnBase;

        /// <summary>
        /// Wraps an existing native pointer. With cMemoryOwn false the wrapper never deletes the
        /// object; every public constructor passes true instead.
        /// </summary>
        internal StageConfig(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Sets no field from managed code; every value is whatever the native no-argument entry
        /// gives it.
        /// </summary>
        public StageConfig() : this(libooklasuitePINVOKE.new_StageConfig__SWIG_0(), true) {
        }

        /// <summary>
        /// Widest overload. Each narrower overload below drops the last parameter and calls a
        /// different numbered native entry, so omitted fields are left to that entry and nothing in
        /// managed code fills them. The stage enum is passed as its int value.
        /// </summary>
        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency, int sndBufferSize, int rcvBufferSize)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_1((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats, throughputMinUpdateFrequency, sndBufferSize, rcvBufferSize), true) {
        }

        /// <summary>
        /// Leaves out rcvBufferSize; m_rcvBufferSize can still be written afterwards through its
        /// setter.
        /// </summary>
        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency, int sndBufferSize)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_2((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats, throughputMinUpdateFrequency, sndBufferSize), true) {
        }

        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_3((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats, throughputMinUpdateFrequency), true) {
        }

        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_4((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats), true) {
        }

        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_5((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay), true) {
        }

        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_6((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings), true) {
        }

        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_7((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads), true) {
        }

        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_8((int)stage, networkTimeout, testDuration, testSize, packetSize), true) {
        }

        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_9((int)stage, networkTimeout, testDuration, testSize), true) {
        }

        /// <summary>
        /// testDuration is a ushort, so it ranges from 0 to 65535, and an unchecked cast from a
        /// larger int wraps: (ushort)70000 arrives as 4464.
        /// </summary>
        public StageConfig(StageType stage, byte networkTimeout, ushort testDuration)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_10((int)stage, networkTimeout, testDuration), true) {
        }

        /// <summary>
        /// networkTimeout is a byte, so it ranges from 0 to 255, and an unchecked cast wraps:
        /// (byte)300 arrives as 44.
        /// </summary>
        public StageConfig(StageType stage, byte networkTimeout)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_11((int)stage, networkTimeout), true) {
        }

        /// <summary>
        /// Narrowest overload; only the stage is set from managed code.
        /// </summary>
        public StageConfig(StageType stage)
            : this(libooklasuitePINVOKE.new_StageConfig__SWIG_12((int)stage), true) {
        }

        /// <summary>
        /// Lets other wrappers pass this object into native calls. A null argument becomes a zero
        /// handle instead of throwing, so native code receives a null pointer.
        /// </summary>
        internal static HandleRef getCPtr(StageConfig obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. It
        /// releases the native object through the same path.
        /// </summary>
        ~StageConfig() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            // Suppressing finalization after the release stops the finalizer from making a second
            // call that would find a zero handle and do nothing.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock serialises competing calls so that only one of them sees the non-zero handle;
        /// any later call finds the zero handle and returns. The disposing argument does not change
        /// these steps.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwnBase) {
                        // Cleared before the native delete, so re-entering this block cannot
                        // delete twice.
                        swigCMemOwnBase = false;
                        libooklasuitePINVOKE.delete_StageConfig(swigCPtr);
                    }
                    // Zeroed even for a non-owning wrapper, so any later property call passes a
                    // null pointer to native code.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Stored natively as an int. The getter casts back with no range check, so a native value
        /// that matches no StageType name still comes back as that numeric enum value.
        /// </summary>
        public StageType m_stage {
            get {
                StageType ret = (StageType)libooklasuitePINVOKE.StageConfig_m_stage_get(swigCPtr);
                // A native error is recorded as pending during the call and thrown here. Every
                // property accessor in this class repeats this check right after its native call.
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                // Writes straight to the native field; a following get reads that field back
                // rather than a managed copy.
                libooklasuitePINVOKE.StageConfig_m_stage_set(swigCPtr, (int)value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// ushort, matching the testDuration constructor parameter: 0 to 65535.
        /// </summary>
        public ushort m_testDuration {
            get {
                ushort ret = libooklasuitePINVOKE.StageConfig_m_testDuration_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_testDuration_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// A long, so values above int.MaxValue (2,147,483,647), such as 5,000,000,000, fit without
        /// truncation.
        /// </summary>
        public long m_testSize {
            get {
                long ret = libooklasuitePINVOKE.StageConfig_m_testSize_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_testSize_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Same long type as m_testSize; it is the fifth constructor argument, so the eight widest
        /// overloads set it.
        /// </summary>
        public long m_packetSize {
            get {
                long ret = libooklasuitePINVOKE.StageConfig_m_packetSize_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_packetSize_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// A byte, so at most 255. It is the sixth constructor argument.
        /// </summary>
        public byte m_numThreads {
            get {
                byte ret = libooklasuitePINVOKE.StageConfig_m_numThreads_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_numThreads_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Declared after m_numThreads here, but it is the second constructor argument, so property
        /// order does not follow parameter order.
        /// </summary>
        public byte m_networkTimeout {
            get {
                byte ret = libooklasuitePINVOKE.StageConfig_m_networkTimeout_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_networkTimeout_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// A uint, so negative counts cannot be expressed; the range is 0 to 4,294,967,295.
        /// </summary>
        public uint m_numPings {
            get {
                uint ret = libooklasuitePINVOKE.StageConfig_m_numPings_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_numPings_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// No constructor overload takes this value; set it through this property after
        /// construction. It is cast through int the same way as m_stage, with the same lack of a
        /// range check.
        /// </summary>
        public LatencyResultType m_latencyResultType {
            get {
                LatencyResultType ret = (LatencyResultType)libooklasuitePINVOKE.StageConfig_m_latencyResultType_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_latencyResultType_set(swigCPtr, (int)value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Also settable only through this property; no constructor sets it.
        /// </summary>
        public bool m_useSuperspeed {
            get {
                bool ret = libooklasuitePINVOKE.StageConfig_m_useSuperspeed_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_useSuperspeed_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// A byte, 0 to 255, settable only after construction.
        /// </summary>
        public byte m_desiredNumberOfSamples {
            get {
                byte ret = libooklasuitePINVOKE.StageConfig_m_desiredNumberOfSamples_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_desiredNumberOfSamples_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// The eighth constructor argument; the five widest overloads set it and the narrower ones
        /// leave it to native code.
        /// </summary>
        public long m_packetLossDelay {
            get {
                long ret = libooklasuitePINVOKE.StageConfig_m_packetLossDelay_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_packetLossDelay_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        public bool m_enableThroughputStats {
            // Each read calls into native code, so two reads make two native calls rather than
            // using a cached value.
            get {
                bool ret = libooklasuitePINVOKE.StageConfig_m_enableThroughputStats_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_enableThroughputStats_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// The tenth constructor argument, present only in the three widest overloads.
        /// </summary>
        public long m_throughputMinUpdateFrequency {
            get {
                long ret = libooklasuitePINVOKE.StageConfig_m_throughputMinUpdateFrequency_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_throughputMinUpdateFrequency_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Present only in the two widest overloads.
        /// </summary>
        public int m_sndBufferSize {
            get {
                int ret = libooklasuitePINVOKE.StageConfig_m_sndBufferSize_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_sndBufferSize_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Only the widest overload sets it.
        /// </summary>
        public int m_rcvBufferSize {
            get {
                int ret = libooklasuitePINVOKE.StageConfig_m_rcvBufferSize_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_rcvBufferSize_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Strings are passed across the native boundary on each access and are not cached here, so
        /// each read asks native code again.
        /// </summary>
        public string m_traceHost {
            get {
                string ret = libooklasuitePINVOKE.StageConfig_m_traceHost_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_traceHost_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Same string handling as m_traceHost; no constructor sets it.
        /// </summary>
        public string m_jsonPayload {
            get {
                string ret = libooklasuitePINVOKE.StageConfig_m_jsonPayload_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_jsonPayload_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// A uint, 0 to 4,294,967,295, settable only after construction.
        /// </summary>
        public uint m_blockSize {
            get {
                uint ret = libooklasuitePINVOKE.StageConfig_m_blockSize_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_blockSize_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// A byte, 0 to 255, settable only after construction.
        /// </summary>
        public byte m_transferFlags {
            get {
                byte ret = libooklasuitePINVOKE.StageConfig_m_transferFlags_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_transferFlags_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// Settable only after construction.
        /// </summary>
        public bool m_enableServerUpload {
            get {
                bool ret = libooklasuitePINVOKE.StageConfig_m_enableServerUpload_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_enableServerUpload_set(swigCPtr, value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// This enum is cast through int in both directions, the same way as m_stage.
        /// </summary>
        public BandwidthMeasureMethod m_primaryMeasureMethod {
            get {
                BandwidthMeasureMethod ret = (BandwidthMeasureMethod)libooklasuitePINVOKE.StageConfig_m_primaryMeasureMethod_get(swigCPtr);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set {
                libooklasuitePINVOKE.StageConfig_m_primaryMeasureMethod_set(swigCPtr, (int)value);
                if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            }
        }
    }
}
