/*
 * Groups static forwards to native free functions, plus two constants read once from native code
 * at type initialization.
 */
namespace Jalvevan.SharedSuite.Generated {
public class libooklasuite {
  /// <summary>
  /// The overloads taking a native string wrapper pass its pointer and rethrow a pending native
  /// exception. The managed string overloads pass an explicit len and have no such check.
  /// </summary>
  public static void rotN(SWIGTYPE_p_std__string inout, sbyte rot) {
    libooklasuitePINVOKE.rotN__SWIG_0(SWIGTYPE_p_std__string.getCPtr(inout), rot);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void unrotN(SWIGTYPE_p_std__string inout, sbyte rot) {
    libooklasuitePINVOKE.unrotN__SWIG_0(SWIGTYPE_p_std__string.getCPtr(inout), rot);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void rotN(string inout, uint len, sbyte rot) {
    libooklasuitePINVOKE.rotN__SWIG_1(inout, len, rot);
  }

  public static void unrotN(string inout, uint len, sbyte rot) {
    libooklasuitePINVOKE.unrotN__SWIG_1(inout, len, rot);
  }

  /// <summary>
  /// The long is passed through unchanged, and the native function computes the returned double.
  /// </summary>
  public static double Mbps(long bandwidth) {
    double ret = libooklasuitePINVOKE.Mbps(bandwidth);
    return ret;
  }

  public static readonly int nullptr = libooklasuitePINVOKE.nullptr_get();

  /// <summary>
  /// sleepTime is passed as a pointer wrapper rather than a number, so a null wrapper becomes a
  /// zero pointer.
  /// </summary>
  public static void usleep(SWIGTYPE_p___int64 sleepTime) {
    libooklasuitePINVOKE.usleep(SWIGTYPE_p___int64.getCPtr(sleepTime));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly int DEFAULT_TIMEOUT = libooklasuitePINVOKE.DEFAULT_TIMEOUT_get();

}
}
