/*
 * Wraps a native record holding an app ID, server IP, port, a secure flag and a reason code. Each
 * property reads or writes its native field on every access. The static k_iCallback holds a number
 * fetched from native code once.
 */
using System;
using System.Runtime.InteropServices;

public partial class ClientGameServerDeny_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ClientGameServerDeny_t() : this(steam_wrapPINVOKE.new_ClientGameServerDeny_t(), true) {
  }

  /// <summary>
  /// Read from native code when the type initializes. If that call throws, C# wraps the error in a
  /// TypeInitializationException, and every later use of the type fails.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.ClientGameServerDeny_t_k_iCallback_get();
  internal static HandleRef getCPtr(ClientGameServerDeny_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ClientGameServerDeny_t() {
    Dispose();
  }

  public uint m_uAppID {
    set {
      steam_wrapPINVOKE.ClientGameServerDeny_t_m_uAppID_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.ClientGameServerDeny_t_m_uAppID_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passed through as a raw uint. No byte-order conversion happens here.
  /// </summary>
  public uint m_unGameServerIP {
    set {
      steam_wrapPINVOKE.ClientGameServerDeny_t_m_unGameServerIP_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.ClientGameServerDeny_t_m_unGameServerIP_get(swigCPtr);
      return ret;
    } 
  }

  public ushort m_usGameServerPort {
    set {
      steam_wrapPINVOKE.ClientGameServerDeny_t_m_usGameServerPort_set(swigCPtr, value);
    } 
    get {
      ushort ret = steam_wrapPINVOKE.ClientGameServerDeny_t_m_usGameServerPort_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Declared as ushort even though it is named as a flag. Callers supply and get back a number,
  /// not a bool.
  /// </summary>
  public ushort m_bSecure {
    set {
      steam_wrapPINVOKE.ClientGameServerDeny_t_m_bSecure_set(swigCPtr, value);
    } 
    get {
      ushort ret = steam_wrapPINVOKE.ClientGameServerDeny_t_m_bSecure_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned reason code, forwarded without range checks.
  /// </summary>
  public uint m_uReason {
    set {
      steam_wrapPINVOKE.ClientGameServerDeny_t_m_uReason_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.ClientGameServerDeny_t_m_uReason_get(swigCPtr);
      return ret;
    } 
  }

}
