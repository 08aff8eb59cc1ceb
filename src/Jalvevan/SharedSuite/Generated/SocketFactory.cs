/*
 * Wraps a native socket factory behind the ISocketFactory base. Each override passes this object's
 * native pointer and its arguments to one PInvoke entry point, wraps the returned pointer in a
 * managed type, and rethrows any pending native exception before returning. The internal
 * constructor hands the base an upcast handle that the base owns, while this class keeps the raw
 * pointer and its own ownership flag. Dispose deletes the native factory when owned, clears the
 * handle and then disposes the base.
 */
namespace Jalvevan.SharedSuite.Generated
{
    using System;
    using System.Runtime.InteropServices;

    public class SocketFactory : ISocketFactory {

        internal static HandleRef getCPtr(SocketFactory obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    // The flag is cleared before the delete so a repeated Dispose skips it.
                    if (swigCMemOwnDerived) {
                        swigCMemOwnDerived = false;
                        libooklasuitePINVOKE.delete_SocketFactory(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// ips goes over as its handle, and a null ips becomes a zero pointer through getCPtr. The
        /// result wrapper is built before the pending-exception check, so on a native error it is
        /// discarded and the exception is thrown instead.
        /// </summary>
        public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createSocket(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t ips, ushort port, byte networkTimeout, int sendBufferSize, int recvBufferSize) {
            SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.SocketFactory_createSocket__SWIG_0(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t.getCPtr(ips), port, networkTimeout, sendBufferSize, recvBufferSize), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Builds a socket from the integer fd rather than from resolved addresses and a port.
        /// </summary>
        public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createSocket(int fd) {
            SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.SocketFactory_createSocket__SWIG_1(swigCPtr, fd), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Takes only addresses and a port; the timeout and buffer sizes of the connecting overload
        /// have no counterpart here.
        /// </summary>
        public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createUdpSocket(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t ips, ushort port) {
            SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.SocketFactory_createUdpSocket(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolvedAddresses_const_t.getCPtr(ips), port), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t createNameResolver() {
            SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__INameResolver_t(libooklasuitePINVOKE.SocketFactory_createNameResolver(swigCPtr), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override ISocket.InterfaceInfo createInterfaceInfoForHost(string host, ushort port) {
            ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.SocketFactory_createInterfaceInfoForHost__SWIG_0(swigCPtr, host, port), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same native call family as the overload above, without a port argument.
        /// </summary>
        public override ISocket.InterfaceInfo createInterfaceInfoForHost(string host) {
            ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.SocketFactory_createInterfaceInfoForHost__SWIG_1(swigCPtr, host), true);
            if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        internal SocketFactory(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SocketFactory_SWIGSmartPtrUpcast(cPtr), true) {
            swigCMemOwnDerived = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Creates a fresh native factory that this wrapper owns and deletes on Dispose.
        /// </summary>
        public SocketFactory() : this(libooklasuitePINVOKE.new_SocketFactory(), true) {
        }

        private HandleRef swigCPtr;
        private bool swigCMemOwnDerived;
    }
}
