/* ----------------------------------------------------------------------------
 * SWIG director proxy of the native adapter that receives the Steam user
 * callbacks. A subclass overrides On...; only overridden methods are connected,
 * and native code calls them from inside SteamAPI_RunCallbacks.
 * ----------------------------------------------------------------------------- */

using System;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native adapter object and routes its callbacks into C#. The public constructor creates
/// the native object, owns it, and then connects a managed delegate for each On... method that a
/// subclass overrides. Those overrides receive the callback data as borrowed wrappers. The virtual
/// On... methods here call the native base implementation. Dispose deletes the native object at
/// most once, and only while this wrapper owns it.
/// </summary>
public class UserCallbackAdapter : CallbackAdapter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to its own type, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  internal UserCallbackAdapter(IntPtr cPtr, bool cMemoryOwn) : base(steam_wrapPINVOKE.UserCallbackAdapterUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null adapter maps to a zero handle, so native calls can be given "no object".
  /// </summary>
  internal static HandleRef getCPtr(UserCallbackAdapter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UserCallbackAdapter() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the native delete and the handle is zeroed after it, so a
      // second Dispose, or the finalizer after an explicit Dispose, deletes nothing again.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        steam_wrapPINVOKE.delete_UserCallbackAdapter(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The chained constructor stores swigCPtr first, so SwigDirectorConnect can hand the native
  /// object to the connect call.
  /// </summary>
  public UserCallbackAdapter() : this(steam_wrapPINVOKE.new_UserCallbackAdapter(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Runs the native implementation; a subclass override takes its place for callbacks that arrive
  /// from native code.
  /// </summary>
  public virtual void OnPersonaStateChange(PersonaStateChange_t pParam) {
    steam_wrapPINVOKE.UserCallbackAdapter_OnPersonaStateChangeBase(swigCPtr, PersonaStateChange_t.getCPtr(pParam));
  }

  public virtual void OnGameOverlayActivated(GameOverlayActivated_t pParam) {
    steam_wrapPINVOKE.UserCallbackAdapter_OnGameOverlayActivatedBase(swigCPtr, GameOverlayActivated_t.getCPtr(pParam));
  }

  public virtual void OnGameLobbyJoinRequested(GameLobbyJoinRequested_t pParam) {
    steam_wrapPINVOKE.UserCallbackAdapter_OnGameLobbyJoinRequestedBase(swigCPtr, GameLobbyJoinRequested_t.getCPtr(pParam));
  }

  private void SwigDirectorConnect() {
    // Only a method declared in a subclass gets a delegate; for the others the field stays null
    // when passed to the connect call.
    if (SwigDerivedClassHasMethod("OnPersonaStateChange", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateUserCallbackAdapter_0(SwigDirectorOnPersonaStateChange);
    if (SwigDerivedClassHasMethod("OnGameOverlayActivated", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateUserCallbackAdapter_1(SwigDirectorOnGameOverlayActivated);
    if (SwigDerivedClassHasMethod("OnGameLobbyJoinRequested", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateUserCallbackAdapter_3(SwigDirectorOnGameLobbyJoinRequested);
    steam_wrapPINVOKE.UserCallbackAdapter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks the method up with exactly this parameter list; if its most-derived declaration lies
    // in a subclass, it counts as overridden, e.g. a subclass overriding OnGameOverlayActivated
    // yields that subclass as DeclaringType.
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(UserCallbackAdapter));
    return hasDerivedMethod;
  }

  private void SwigDirectorOnPersonaStateChange(IntPtr pParam) {
    // The native data is wrapped without ownership (false), so disposing the wrapper leaves it
    // alone; a zero pointer arrives as null.
    OnPersonaStateChange((pParam == IntPtr.Zero) ? null : new PersonaStateChange_t(pParam, false));
  }

  private void SwigDirectorOnGameOverlayActivated(IntPtr pParam) {
    OnGameOverlayActivated((pParam == IntPtr.Zero) ? null : new GameOverlayActivated_t(pParam, false));
  }

  private void SwigDirectorOnGameLobbyJoinRequested(IntPtr pParam) {
    OnGameLobbyJoinRequested((pParam == IntPtr.Zero) ? null : new GameLobbyJoinRequested_t(pParam, false));
  }

  public delegate void SwigDelegateUserCallbackAdapter_0(IntPtr pParam);
  public delegate void SwigDelegateUserCallbackAdapter_1(IntPtr pParam);
  public delegate void SwigDelegateUserCallbackAdapter_2(IntPtr pParam);
  public delegate void SwigDelegateUserCallbackAdapter_3(IntPtr pParam);

  /// <summary>
  /// Holding the delegates in fields keeps them reachable for as long as the adapter, while native
  /// code may still call them.
  /// </summary>
  private SwigDelegateUserCallbackAdapter_0 swigDelegate0;
  private SwigDelegateUserCallbackAdapter_1 swigDelegate1;
  private SwigDelegateUserCallbackAdapter_2 swigDelegate2;
  private SwigDelegateUserCallbackAdapter_3 swigDelegate3;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(PersonaStateChange_t) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(GameOverlayActivated_t) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(GameLobbyJoinRequested_t) };
}
