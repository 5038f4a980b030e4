/*
 * Wraps a native callback adapter and joins it to this managed instance once the native object
 * exists.
 */
using System;
using System.Runtime.InteropServices;

public partial class CallbackAdapter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CallbackAdapter() : this(steam_wrapPINVOKE.new_CallbackAdapter(), true) {
    // Runs after the chained constructor has stored swigCPtr, which the connect call needs.
    SwigDirectorConnect();
  }

  internal static HandleRef getCPtr(CallbackAdapter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CallbackAdapter() {
    Dispose();
  }

  private void SwigDirectorConnect() {
    steam_wrapPINVOKE.CallbackAdapter_director_connect(swigCPtr);
  }
}
