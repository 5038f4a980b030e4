/*
 * Wraps a native record of server address fields, app ID, flags and an add flag. Every property
 * forwards a get or set to its own steam_wrapPINVOKE entry with the stored handle. The static
 * k_iCallback is fetched once when the type initializes.
 */
using System;
using System.Runtime.InteropServices;

public partial class FavoritesListChanged_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public FavoritesListChanged_t() : this(steam_wrapPINVOKE.new_FavoritesListChanged_t(), true) {
  }

  /// <summary>
  /// A native call during type initialization. A failure here surfaces as
  /// TypeInitializationException on first use of the type.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.FavoritesListChanged_t_k_iCallback_get();
  internal static HandleRef getCPtr(FavoritesListChanged_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FavoritesListChanged_t() {
    Dispose();
  }

  /// <summary>
  /// Raw uint IP, passed without any conversion.
  /// </summary>
  public uint m_nIP {
    set {
      steam_wrapPINVOKE.FavoritesListChanged_t_m_nIP_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.FavoritesListChanged_t_m_nIP_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Both ports are uint here, wider than a 16-bit port. Values above 65535 pass through unchecked
  /// to the native field.
  /// </summary>
  public uint m_nQueryPort {
    set {
      steam_wrapPINVOKE.FavoritesListChanged_t_m_nQueryPort_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.FavoritesListChanged_t_m_nQueryPort_get(swigCPtr);
      return ret;
    } 
  }

  public uint m_nConnPort {
    set {
      steam_wrapPINVOKE.FavoritesListChanged_t_m_nConnPort_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.FavoritesListChanged_t_m_nConnPort_get(swigCPtr);
      return ret;
    } 
  }

  public uint m_nAppID {
    set {
      steam_wrapPINVOKE.FavoritesListChanged_t_m_nAppID_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.FavoritesListChanged_t_m_nAppID_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Flag bits are forwarded as an opaque uint, and no bit meanings are applied on this side.
  /// </summary>
  public uint m_nFlags {
    set {
      steam_wrapPINVOKE.FavoritesListChanged_t_m_nFlags_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.FavoritesListChanged_t_m_nFlags_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unlike other structs here that use byte or ushort for their b-prefixed fields, this one is
  /// marshaled as a C# bool.
  /// </summary>
  public bool m_bAdd {
    set {
      steam_wrapPINVOKE.FavoritesListChanged_t_m_bAdd_set(swigCPtr, value);
    } 
    get {
      bool ret = steam_wrapPINVOKE.FavoritesListChanged_t_m_bAdd_get(swigCPtr);
      return ret;
    } 
  }

}
