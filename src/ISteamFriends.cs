/* ----------------------------------------------------------------------------
 * SWIG proxy of the Steam friends interface: the members the game calls.
 * ----------------------------------------------------------------------------- */

using System;
using System.Runtime.InteropServices;

public class ISteamFriends : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call uses the pointer, so the finalizer
  /// cannot run mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; when it is false, Dispose only
  /// drops the pointer.
  /// </summary>
  internal ISteamFriends(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISteamFriends obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISteamFriends() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the owner flag and zeroing the handle mean a second Dispose, from code or from
      // the finalizer, deletes nothing.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        steam_wrapPINVOKE.delete_ISteamFriends(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetPersonaName() {
    string ret = steam_wrapPINVOKE.ISteamFriends_GetPersonaName(swigCPtr);
    return ret;
  }

  public virtual string GetFriendPersonaName(CSteamID steamIDFriend) {
    string ret = steam_wrapPINVOKE.ISteamFriends_GetFriendPersonaName(swigCPtr, CSteamID.getCPtr(steamIDFriend));
    // An exception the native side recorded while converting the CSteamID is rethrown here as a
    // managed one.
    if (steam_wrapPINVOKE.SWIGPendingException.Pending) throw steam_wrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string PersonaName {
    get {
      return GetPersonaName();
    }
  }

}
