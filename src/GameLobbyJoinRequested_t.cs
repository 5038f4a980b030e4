/*
 * Wraps a native record of two Steam IDs, a lobby and a friend. There is also a static callback
 * number read from native code once when the type initializes.
 */
using System;
using System.Runtime.InteropServices;

public partial class GameLobbyJoinRequested_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GameLobbyJoinRequested_t() : this(steam_wrapPINVOKE.new_GameLobbyJoinRequested_t(), true) {
  }

  /// <summary>
  /// Initialized by a native call. A failure appears as TypeInitializationException on first use of
  /// the class.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.GameLobbyJoinRequested_t_k_iCallback_get();
  internal static HandleRef getCPtr(GameLobbyJoinRequested_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GameLobbyJoinRequested_t() {
    Dispose();
  }

  /// <summary>
  /// A null value is passed as a zero pointer. Each get returns a new wrapper with ownership false,
  /// or null when the native pointer is zero.
  /// </summary>
  public CSteamID m_steamIDLobby {
    set {
      steam_wrapPINVOKE.GameLobbyJoinRequested_t_m_steamIDLobby_set(swigCPtr, CSteamID.getCPtr(value));
    } 
    get {
      IntPtr cPtr = steam_wrapPINVOKE.GameLobbyJoinRequested_t_m_steamIDLobby_get(swigCPtr);
      CSteamID ret = (cPtr == IntPtr.Zero) ? null : new CSteamID(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as m_steamIDLobby. Two reads give distinct wrapper objects, which CSteamID.Equals
  /// can still match through the native comparison.
  /// </summary>
  public CSteamID m_steamIDFriend {
    set {
      steam_wrapPINVOKE.GameLobbyJoinRequested_t_m_steamIDFriend_set(swigCPtr, CSteamID.getCPtr(value));
    } 
    get {
      IntPtr cPtr = steam_wrapPINVOKE.GameLobbyJoinRequested_t_m_steamIDFriend_get(swigCPtr);
      CSteamID ret = (cPtr == IntPtr.Zero) ? null : new CSteamID(cPtr, false);
      return ret;
    } 
  }

}
