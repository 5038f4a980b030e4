/*
 * Wraps a native record holding two string fields and a static callback number. Each property
 * marshals a managed string to or from native memory on every access.
 */
using System;
using System.Runtime.InteropServices;

public partial class GameServerChangeRequested_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GameServerChangeRequested_t() : this(steam_wrapPINVOKE.new_GameServerChangeRequested_t(), true) {
  }

  /// <summary>
  /// Read from native code once, when the type initializes.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.GameServerChangeRequested_t_k_iCallback_get();
  internal static HandleRef getCPtr(GameServerChangeRequested_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GameServerChangeRequested_t() {
    Dispose();
  }

  /// <summary>
  /// Each set sends the managed string to the native setter, and each get produces a new managed
  /// string from native memory.
  /// </summary>
  public string m_rgchServer {
    set {
      steam_wrapPINVOKE.GameServerChangeRequested_t_m_rgchServer_set(swigCPtr, value);
    } 
    get {
      string ret = steam_wrapPINVOKE.GameServerChangeRequested_t_m_rgchServer_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Marshaled the same way as m_rgchServer. A value written and read back is a new string object,
  /// not the same reference.
  /// </summary>
  public string m_rgchPassword {
    set {
      steam_wrapPINVOKE.GameServerChangeRequested_t_m_rgchPassword_set(swigCPtr, value);
    } 
    get {
      string ret = steam_wrapPINVOKE.GameServerChangeRequested_t_m_rgchPassword_get(swigCPtr);
      return ret;
    } 
  }

}
