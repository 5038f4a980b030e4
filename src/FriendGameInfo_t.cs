/*
 * Wraps a native record describing a friend's game: a game ID, IP, game and query ports, and a
 * lobby ID. Scalar properties forward to native accessors. The CGameID and CSteamID properties
 * pass handles in and wrap returned pointers.
 */
using System;
using System.Runtime.InteropServices;

public partial class FriendGameInfo_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public FriendGameInfo_t() : this(steam_wrapPINVOKE.new_FriendGameInfo_t(), true) {
  }

  internal static HandleRef getCPtr(FriendGameInfo_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FriendGameInfo_t() {
    Dispose();
  }

  /// <summary>
  /// The setter passes the value's handle, or a zero pointer for null. The getter returns a fresh
  /// wrapper with ownership false on every call, or null for a zero pointer.
  /// </summary>
  public CGameID m_gameID {
    set {
      steam_wrapPINVOKE.FriendGameInfo_t_m_gameID_set(swigCPtr, CGameID.getCPtr(value));
    } 
    get {
      IntPtr cPtr = steam_wrapPINVOKE.FriendGameInfo_t_m_gameID_get(swigCPtr);
      CGameID ret = (cPtr == IntPtr.Zero) ? null : new CGameID(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Raw uint address, forwarded as is.
  /// </summary>
  public uint m_unGameIP {
    set {
      steam_wrapPINVOKE.FriendGameInfo_t_m_unGameIP_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.FriendGameInfo_t_m_unGameIP_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Both ports are ushort, unlike the uint ports in FavoritesListChanged_t.
  /// </summary>
  public ushort m_usGamePort {
    set {
      steam_wrapPINVOKE.FriendGameInfo_t_m_usGamePort_set(swigCPtr, value);
    } 
    get {
      ushort ret = steam_wrapPINVOKE.FriendGameInfo_t_m_usGamePort_get(swigCPtr);
      return ret;
    } 
  }

  public ushort m_usQueryPort {
    set {
      steam_wrapPINVOKE.FriendGameInfo_t_m_usQueryPort_set(swigCPtr, value);
    } 
    get {
      ushort ret = steam_wrapPINVOKE.FriendGameInfo_t_m_usQueryPort_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Like m_gameID, each get builds a new non-owning wrapper. Compare two results with Equals, not
  /// ==.
  /// </summary>
  public CSteamID m_steamIDLobby {
    set {
      steam_wrapPINVOKE.FriendGameInfo_t_m_steamIDLobby_set(swigCPtr, CSteamID.getCPtr(value));
    } 
    get {
      IntPtr cPtr = steam_wrapPINVOKE.FriendGameInfo_t_m_steamIDLobby_get(swigCPtr);
      CSteamID ret = (cPtr == IntPtr.Zero) ? null : new CSteamID(cPtr, false);
      return ret;
    } 
  }

}
