/*
 * Managed wrapper around a native callback object reached through swigCPtr. Each member passes
 * that handle to a steam_wrapPINVOKE entry point and returns the native result unchanged.
 */
using System;
using System.Runtime.InteropServices;

public partial class CCallbackBase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(CCallbackBase obj) {
    // A null wrapper becomes a HandleRef over IntPtr.Zero, so native code receives a null pointer
    // rather than the call failing on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCallbackBase() {
    Dispose();
  }

  public virtual void Run(SWIGTYPE_p_void pvParam) {
    steam_wrapPINVOKE.CCallbackBase_Run__SWIG_0(swigCPtr, SWIGTYPE_p_void.getCPtr(pvParam));
  }

  /// <summary>
  /// This overload goes to a separate native entry (_SWIG_1) from the one-argument form. Both are
  /// virtual, so a subclass can override either one independently.
  /// </summary>
  public virtual void Run(SWIGTYPE_p_void pvParam, bool bIOFailure, ulong hSteamAPICall) {
    steam_wrapPINVOKE.CCallbackBase_Run__SWIG_1(swigCPtr, SWIGTYPE_p_void.getCPtr(pvParam), bIOFailure, hSteamAPICall);
  }

  public int GetICallback() {
    int ret = steam_wrapPINVOKE.CCallbackBase_GetICallback(swigCPtr);
    return ret;
  }

  public virtual int GetCallbackSizeBytes() {
    int ret = steam_wrapPINVOKE.CCallbackBase_GetCallbackSizeBytes(swigCPtr);
    return ret;
  }
}
