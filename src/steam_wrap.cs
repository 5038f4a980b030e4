/* ----------------------------------------------------------------------------
 * The SWIG module class of steam_wrap: the global functions of the Steam API
 * that the game calls. Interface pointers come back as borrowed wrappers.
 * ----------------------------------------------------------------------------- */

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Static entry points onto the native Steam API, each forwarding to its P/Invoke call. Each
/// interface getter wraps the returned pointer in a wrapper that does not own it, or returns null
/// when the native call gives a zero pointer.
/// </summary>
public class steam_wrap {
  public static void SteamAPI_Shutdown() {
    steam_wrapPINVOKE.SteamAPI_Shutdown();
  }

  public static bool SteamAPI_Init() {
    bool ret = steam_wrapPINVOKE.SteamAPI_Init();
    return ret;
  }

  public static ISteamUser SteamUser() {
    IntPtr cPtr = steam_wrapPINVOKE.SteamUser();
    // With false, disposing this wrapper never deletes the native interface; callers must handle a
    // null result.
    ISteamUser ret = (cPtr == IntPtr.Zero) ? null : new ISteamUser(cPtr, false);
    return ret;
  }

  public static ISteamFriends SteamFriends() {
    IntPtr cPtr = steam_wrapPINVOKE.SteamFriends();
    ISteamFriends ret = (cPtr == IntPtr.Zero) ? null : new ISteamFriends(cPtr, false);
    return ret;
  }

  public static ISteamUserStats SteamUserStats() {
    IntPtr cPtr = steam_wrapPINVOKE.SteamUserStats();
    ISteamUserStats ret = (cPtr == IntPtr.Zero) ? null : new ISteamUserStats(cPtr, false);
    return ret;
  }

  public static ISteamUtils SteamUtils() {
    IntPtr cPtr = steam_wrapPINVOKE.SteamUtils();
    ISteamUtils ret = (cPtr == IntPtr.Zero) ? null : new ISteamUtils(cPtr, false);
    return ret;
  }

  public static void SteamAPI_RunCallbacks() {
    steam_wrapPINVOKE.SteamAPI_RunCallbacks();
  }
}
