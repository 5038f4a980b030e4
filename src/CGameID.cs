/*
 * Wraps a native game identifier. Five constructors build the native object from nothing, from a
 * 64-bit value, from a signed or unsigned app ID, or from an app and mod ID pair. Every query and
 * Reset passes the stored handle to steam_wrapPINVOKE and returns the result as is, with no
 * managed caching. Two reads can therefore differ if the native value changes in between.
 */
using System;
using System.Runtime.InteropServices;

public partial class CGameID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Each public constructor passes true as the ownership flag to the chained (IntPtr, bool)
  /// constructor. Wrappers that other classes build around returned pointers pass false instead.
  /// </summary>
  public CGameID() : this(steam_wrapPINVOKE.new_CGameID__SWIG_0(), true) {
  }

  public CGameID(ulong ulGameID) : this(steam_wrapPINVOKE.new_CGameID__SWIG_1(ulGameID), true) {
  }

  /// <summary>
  /// The int and uint overloads reach different native entries, and C# picks one by the argument's
  /// static type. For example, a literal 10 binds to the int overload, while a uint variable
  /// holding 10 binds to the uint overload.
  /// </summary>
  public CGameID(int nAppID) : this(steam_wrapPINVOKE.new_CGameID__SWIG_2(nAppID), true) {
  }

  public CGameID(uint nAppID) : this(steam_wrapPINVOKE.new_CGameID__SWIG_3(nAppID), true) {
  }

  public CGameID(uint nAppID, uint nModID) : this(steam_wrapPINVOKE.new_CGameID__SWIG_4(nAppID, nModID), true) {
  }

  internal static HandleRef getCPtr(CGameID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGameID() {
    Dispose();
  }

  public ulong ToUint64() {
    ulong ret = steam_wrapPINVOKE.CGameID_ToUint64(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned wrapper is built with ownership false over the native pointer, and a zero pointer
  /// yields null instead of a wrapper.
  /// </summary>
  public SWIGTYPE_p_unsigned_long_long GetUint64Ptr() {
    IntPtr cPtr = steam_wrapPINVOKE.CGameID_GetUint64Ptr(swigCPtr);
    SWIGTYPE_p_unsigned_long_long ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_long_long(cPtr, false);
    return ret;
  }

  public bool IsMod() {
    bool ret = steam_wrapPINVOKE.CGameID_IsMod(swigCPtr);
    return ret;
  }

  public bool IsShortcut() {
    bool ret = steam_wrapPINVOKE.CGameID_IsShortcut(swigCPtr);
    return ret;
  }

  public bool IsP2PFile() {
    bool ret = steam_wrapPINVOKE.CGameID_IsP2PFile(swigCPtr);
    return ret;
  }

  public bool IsSteamApp() {
    bool ret = steam_wrapPINVOKE.CGameID_IsSteamApp(swigCPtr);
    return ret;
  }

  public uint ModID() {
    uint ret = steam_wrapPINVOKE.CGameID_ModID(swigCPtr);
    return ret;
  }

  public uint AppID() {
    uint ret = steam_wrapPINVOKE.CGameID_AppID(swigCPtr);
    return ret;
  }

  public bool IsValid() {
    bool ret = steam_wrapPINVOKE.CGameID_IsValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Changes the native object in place rather than creating a new one.
  /// </summary>
  public void Reset() {
    steam_wrapPINVOKE.CGameID_Reset(swigCPtr);
  }
}
