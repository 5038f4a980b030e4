/*
 * Wraps a native callback message record. Each property reads or writes one native field on every
 * access, with nothing cached on the managed side.
 */
using System;
using System.Runtime.InteropServices;

public partial class CallbackMsg_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CallbackMsg_t() : this(steam_wrapPINVOKE.new_CallbackMsg_t(), true) {
  }

  internal static HandleRef getCPtr(CallbackMsg_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CallbackMsg_t() {
    Dispose();
  }

  /// <summary>
  /// Plain int field. Each get or set crosses to native code.
  /// </summary>
  public int m_hSteamUser {
    set {
      steam_wrapPINVOKE.CallbackMsg_t_m_hSteamUser_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.CallbackMsg_t_m_hSteamUser_get(swigCPtr);
      return ret;
    } 
  }

  public int m_iCallback {
    set {
      steam_wrapPINVOKE.CallbackMsg_t_m_iCallback_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.CallbackMsg_t_m_iCallback_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The setter sends a zero pointer for null. The getter builds a wrapper with ownership false
  /// over the returned pointer, or returns null for a zero pointer.
  /// </summary>
  public SWIGTYPE_p_unsigned_char m_pubParam {
    set {
      steam_wrapPINVOKE.CallbackMsg_t_m_pubParam_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = steam_wrapPINVOKE.CallbackMsg_t_m_pubParam_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Int field stored next to m_pubParam. Setting one does not update the other, so callers must
  /// keep the two consistent themselves.
  /// </summary>
  public int m_cubParam {
    set {
      steam_wrapPINVOKE.CallbackMsg_t_m_cubParam_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.CallbackMsg_t_m_cubParam_get(swigCPtr);
      return ret;
    } 
  }

}
