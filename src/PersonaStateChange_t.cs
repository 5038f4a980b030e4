/* ----------------------------------------------------------------------------
 * SWIG proxy of the Steam callback struct sent when a user's persona changes.
 * ----------------------------------------------------------------------------- */

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native Steam persona-change struct behind a handle, so each property read goes through a
/// native call. Dispose deletes the native struct only when this wrapper owns it, and the finalizer
/// runs Dispose if it was never called.
/// </summary>
public class PersonaStateChange_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native struct or leaves it to its owner.
  /// </summary>
  internal PersonaStateChange_t(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PersonaStateChange_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PersonaStateChange_t() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Clearing ownership first, and zeroing the handle below, makes a second Dispose skip the
        // delete.
        swigCMemOwn = false;
        steam_wrapPINVOKE.delete_PersonaStateChange_t(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ulong m_ulSteamID {
    get {
      ulong ret = steam_wrapPINVOKE.PersonaStateChange_t_m_ulSteamID_get(swigCPtr);
      return ret;
    } 
  }

  public int m_nChangeFlags {
    get {
      int ret = steam_wrapPINVOKE.PersonaStateChange_t_m_nChangeFlags_get(swigCPtr);
      return ret;
    } 
  }

}
