namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The managed half of the P/Invoke class: the pending-exception slot every wrapper checks after
/// a native call, and the two helper classes its fields name. The helpers are not created, so
/// no callbacks are registered with the native side and nothing ever sets a pending exception
/// from there; Pending stays false unless managed code calls Set.
/// </summary>
internal partial class libooklasuitePINVOKE {

  protected class SWIGExceptionHelper {
  }

  protected class SWIGStringHelper {
  }

  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException;
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    public static bool Pending {
      get {
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("An earlier pending exception from native code was not retrieved.", pendingException);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0 && pendingException != null) {
        e = pendingException;
        pendingException = null;
        lock(exceptionsLock) {
          numExceptionsPending--;
        }
      }
      return e;
    }
  }

}
}
