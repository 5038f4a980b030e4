/*
 * Wraps a native record holding one app ID, plus a static callback number read from native code
 * once when the type initializes.
 */
using System;
using System.Runtime.InteropServices;

public partial class DlcInstalled_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public DlcInstalled_t() : this(steam_wrapPINVOKE.new_DlcInstalled_t(), true) {
  }

  /// <summary>
  /// Fetched through a native call at type initialization, so the native library must load before
  /// this class is first used.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.DlcInstalled_t_k_iCallback_get();
  internal static HandleRef getCPtr(DlcInstalled_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DlcInstalled_t() {
    Dispose();
  }

  /// <summary>
  /// Each access crosses to native code, so nothing is cached.
  /// </summary>
  public uint m_nAppID {
    set {
      steam_wrapPINVOKE.DlcInstalled_t_m_nAppID_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.DlcInstalled_t_m_nAppID_get(swigCPtr);
      return ret;
    } 
  }

}
