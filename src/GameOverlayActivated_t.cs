/*
 * Wraps a native record with a single byte flag, plus a static callback number fetched once from
 * native code.
 */
using System;
using System.Runtime.InteropServices;

public partial class GameOverlayActivated_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GameOverlayActivated_t() : this(steam_wrapPINVOKE.new_GameOverlayActivated_t(), true) {
  }

  /// <summary>
  /// Fetched when the type initializes. A native failure here makes every later use of the type
  /// throw.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.GameOverlayActivated_t_k_iCallback_get();
  internal static HandleRef getCPtr(GameOverlayActivated_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GameOverlayActivated_t() {
    Dispose();
  }

  /// <summary>
  /// Held as a byte rather than a bool. Any nonzero value is passed through as is.
  /// </summary>
  public byte m_bActive {
    set {
      steam_wrapPINVOKE.GameOverlayActivated_t_m_bActive_set(swigCPtr, value);
    } 
    get {
      byte ret = steam_wrapPINVOKE.GameOverlayActivated_t_m_bActive_get(swigCPtr);
      return ret;
    } 
  }

}
