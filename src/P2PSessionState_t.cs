/* ----------------------------------------------------------------------------
 * SWIG proxy of the Steam P2P session state struct: the members the game calls.
 * ----------------------------------------------------------------------------- */

using System;
using System.Runtime.InteropServices;

public class P2PSessionState_t {
  private HandleRef swigCPtr;

  internal static HandleRef getCPtr(P2PSessionState_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
