/*
 * Declares the managed side of a native bridge to the steam_wrap library, with one static extern
 * method per exported CSharp_ function, so no logic runs in managed code beyond argument
 * marshaling. Native objects come back as IntPtr when created or returned and go back in as
 * HandleRef, which keeps the managed owner of the pointer reachable until each call returns. The
 * members fall into a few recurring shapes: parameterless _get readers for native constants, new_
 * and delete_ pairs that create and free native structs and interfaces, _set and _get pairs for
 * single struct fields, and calls on an interface whose first HandleRef is the object named in the
 * method's prefix. A caller has to obtain a native pointer first, pass it in every call on that
 * object, and free a pointer that came from new_ exactly once with the matching delete_ entry.
 */
using System;
using System.Runtime.InteropServices;

partial class steam_wrapPINVOKE {

  /// <summary>
  /// Constant readers like this take no arguments and cross into native code on every call, so the
  /// value always matches the library actually loaded. The library name carries no extension, so
  /// the runtime applies the platform's naming rules, such as steam_wrap.dll on Windows or
  /// libsteam_wrap.so on Linux. A missing library raises DllNotFoundException and a missing export
  /// raises EntryPointNotFoundException, both at the first call to the affected method rather than
  /// when the class is loaded.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_cubSaltSize_get")]
  public static extern int k_cubSaltSize_get();

  /// <summary>
  /// The ulong readers pass the 64-bit value through unchanged. Because C# holds no copy of the
  /// constant, reading it here is the only way to compare a received identifier against it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_GIDNil_get")]
  public static extern ulong k_GIDNil_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_TxnIDNil_get")]
  public static extern ulong k_TxnIDNil_get();

  /// <summary>
  /// The transaction constants come from two separate entry points; their values are known only at
  /// run time, so code must neither assume that they differ nor that they coincide.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_TxnIDUnknown_get")]
  public static extern ulong k_TxnIDUnknown_get();

  /// <summary>
  /// The package readers return uint, covering 0 to 4294967295. If a result is stored in an int
  /// with an unchecked cast, values above 2147483647 turn negative; 4294967295, for example,
  /// becomes -1.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_uPackageIdFreeSub_get")]
  public static extern uint k_uPackageIdFreeSub_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_uPackageIdInvalid_get")]
  public static extern uint k_uPackageIdInvalid_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_uPackageIdWallet_get")]
  public static extern uint k_uPackageIdWallet_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_uPackageIdMicroTxn_get")]
  public static extern uint k_uPackageIdMicroTxn_get();

  /// <summary>
  /// The uint result has the same type as the app ids taken by ISteamApps_BIsSubscribedApp,
  /// ISteamApps_BIsDlcInstalled, ISteamFriends_ActivateGameOverlayToStore and
  /// SteamAPI_RestartAppIfNecessary, so it can be passed to them or compared with them without
  /// conversion.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_uAppIdInvalid_get")]
  public static extern uint k_uAppIdInvalid_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_uDepotIdInvalid_get")]
  public static extern uint k_uDepotIdInvalid_get();

  /// <summary>
  /// A cell constant read as uint; like the other constants it is fetched anew on each call instead
  /// of being stored on the managed side.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_uCellIDInvalid_get")]
  public static extern uint k_uCellIDInvalid_get();

  /// <summary>
  /// This uint has the same type that ISteamUser_GetAuthSessionTicket returns and
  /// ISteamUser_CancelAuthTicket takes, so a ticket value can be compared with it directly before
  /// it is used.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_HAuthTicketInvalid_get")]
  public static extern uint k_HAuthTicketInvalid_get();

  /// <summary>
  /// Both mask readers return int, while CSteamID_GetAccountID returns uint. Combining a mask with
  /// an account id in C# therefore needs an explicit cast, and a 32-bit pattern with its top bit
  /// set reads as a negative int.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_unSteamAccountIDMask_get")]
  public static extern int k_unSteamAccountIDMask_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_unSteamAccountInstanceMask_get")]
  public static extern int k_unSteamAccountInstanceMask_get();

  /// <summary>
  /// The four CSteamID constructors share a name and differ only by numbered suffix and parameter
  /// list, because exported C functions cannot be overloaded. Each returns a raw IntPtr. That
  /// pointer has to be wrapped in a HandleRef for every later call and released once through
  /// delete_CSteamID.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CSteamID__SWIG_0")]
  public static extern IntPtr new_CSteamID__SWIG_0();

  /// <summary>
  /// The two int arguments are plain 32-bit values, so enum arguments need a cast such as
  /// (int)value, and nothing on the managed side checks that they lie in any range.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CSteamID__SWIG_1")]
  public static extern IntPtr new_CSteamID__SWIG_1(uint jarg1, int jarg2, int jarg3);

  /// <summary>
  /// This form adds a second uint in front of the two ints. Argument order is the only guide here:
  /// swapping the two uints still compiles, because both have the same type.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CSteamID__SWIG_2")]
  public static extern IntPtr new_CSteamID__SWIG_2(uint jarg1, uint jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Takes the whole identifier as one ulong, the form carried by callback fields such as
  /// LobbyEnter_t m_ulSteamIDLobby or PersonaStateChange_t m_ulSteamID. It turns such a field into
  /// an object that the HandleRef-taking entries, for example ISteamMatchmaking_JoinLobby, accept.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CSteamID__SWIG_3")]
  public static extern IntPtr new_CSteamID__SWIG_3(ulong jarg1);

  /// <summary>
  /// Setters change the native object in place through the HandleRef, and the managed wrapper is
  /// not told. A ulong read earlier, for instance with CSteamID_ConvertToUint64, is stale after
  /// this call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_Set")]
  public static extern void CSteamID_Set(HandleRef jarg1, uint jarg2, int jarg3, int jarg4);

  /// <summary>
  /// This is the setter counterpart of the four-argument constructor, with the same uint, uint,
  /// int, int order after the object. Its arguments can be swapped without a compile error in the
  /// same way.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_InstancedSet")]
  public static extern void CSteamID_InstancedSet(HandleRef jarg1, uint jarg2, uint jarg3, int jarg4, int jarg5);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_FullSet")]
  public static extern void CSteamID_FullSet(HandleRef jarg1, ulong jarg2, int jarg3, int jarg4);

  /// <summary>
  /// SetFromUint64 and ConvertToUint64 convert in opposite directions. Used together, they let
  /// managed code hold an id as a ulong between uses instead of keeping the native object alive.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_SetFromUint64")]
  public static extern void CSteamID_SetFromUint64(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_ConvertToUint64")]
  public static extern ulong CSteamID_ConvertToUint64(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_GetStaticAccountKey")]
  public static extern ulong CSteamID_GetStaticAccountKey(HandleRef jarg1);

  /// <summary>
  /// The two CreateBlank entries return nothing. Their effect shows only in the object itself,
  /// which can be read afterwards through the B-prefixed predicates and the Get entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_CreateBlankAnonLogon")]
  public static extern void CSteamID_CreateBlankAnonLogon(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_CreateBlankAnonUserLogon")]
  public static extern void CSteamID_CreateBlankAnonUserLogon(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Each predicate in this run returns bool with default interop conversion: the native result is
  /// read as a 4-byte value, and any nonzero value becomes true.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_BBlankAnonAccount")]
  public static extern bool CSteamID_BBlankAnonAccount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_BGameServerAccount")]
  public static extern bool CSteamID_BGameServerAccount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_BContentServerAccount")]
  public static extern bool CSteamID_BContentServerAccount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_BClanAccount")]
  public static extern bool CSteamID_BClanAccount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_BChatAccount")]
  public static extern bool CSteamID_BChatAccount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_IsLobby")]
  public static extern bool CSteamID_IsLobby(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_BIndividualAccount")]
  public static extern bool CSteamID_BIndividualAccount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_BAnonAccount")]
  public static extern bool CSteamID_BAnonAccount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_BAnonUserAccount")]
  public static extern bool CSteamID_BAnonUserAccount(HandleRef jarg1);

  /// <summary>
  /// The account id goes in as uint. Other parts of the identity stay as they are, so one CSteamID
  /// object can be reused for several ids, one after another.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_SetAccountID")]
  public static extern void CSteamID_SetAccountID(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_GetAccountID")]
  public static extern uint CSteamID_GetAccountID(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_GetUnAccountInstance")]
  public static extern uint CSteamID_GetUnAccountInstance(HandleRef jarg1);

  /// <summary>
  /// The account type travels as int. To compare it with a C# enum, cast either the enum or the
  /// result, because C# has no implicit conversion between the two.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_GetEAccountType")]
  public static extern int CSteamID_GetEAccountType(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_GetEUniverse")]
  public static extern int CSteamID_GetEUniverse(HandleRef jarg1);

  /// <summary>
  /// The universe moves as int in both directions. ISteamUtils_GetConnectedUniverse returns the
  /// same type, so a value read from it can be compared with CSteamID_GetEUniverse or passed here
  /// without conversion.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_SetEUniverse")]
  public static extern void CSteamID_SetEUniverse(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_IsValid")]
  public static extern bool CSteamID_IsValid(HandleRef jarg1);

  /// <summary>
  /// Both operands cross as HandleRef, so each wrapper stays reachable for the duration of the
  /// call. Equality and inequality are separate exports, and each call crosses into native code on
  /// its own.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_equals")]
  public static extern bool CSteamID_equals(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_notequals")]
  public static extern bool CSteamID_notequals(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// lessthan and greaterthan are distinct exports. A sort comparer built on them must make two
  /// calls to separate less, greater and equal cases, and a third call to equals if it wants to
  /// confirm equality.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_lessthan")]
  public static extern bool CSteamID_lessthan(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CSteamID_greaterthan")]
  public static extern bool CSteamID_greaterthan(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Frees the native object behind the HandleRef. Afterwards the pointer is dangling, so the
  /// owning wrapper has to drop or zero it. A second call on the same pointer, or a call on a
  /// pointer this code did not allocate with a new_ entry, frees memory it does not own.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_CSteamID")]
  public static extern void delete_CSteamID(HandleRef jarg1);

  /// <summary>
  /// There are five CGameID constructors, _0 through _4: one with no argument, one with a ulong,
  /// one with an int, one with a uint, and one with two uints. Any of them returns a pointer that
  /// is freed once with delete_CGameID.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CGameID__SWIG_0")]
  public static extern IntPtr new_CGameID__SWIG_0();

  [DllImport("steam_wrap", EntryPoint="CSharp_new_CGameID__SWIG_1")]
  public static extern IntPtr new_CGameID__SWIG_1(ulong jarg1);

  /// <summary>
  /// The _2 and _3 forms each take a single 32-bit value, signed in one and unsigned in the other.
  /// Since they are separate exports, the choice is made by entry name and not by the type of the
  /// argument.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CGameID__SWIG_2")]
  public static extern IntPtr new_CGameID__SWIG_2(int jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_CGameID__SWIG_3")]
  public static extern IntPtr new_CGameID__SWIG_3(uint jarg1);

  /// <summary>
  /// The two-uint form takes its values positionally; both have the same type, so the compiler
  /// cannot catch them given in swapped order.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CGameID__SWIG_4")]
  public static extern IntPtr new_CGameID__SWIG_4(uint jarg1, uint jarg2);

  /// <summary>
  /// Returns the id by value as ulong. UserStatsReceived_t, UserStatsStored_t and
  /// UserAchievementStored_t carry their m_nGameID as ulong, so this result compares with those
  /// fields directly, and new_CGameID__SWIG_1 rebuilds an object from one of them.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_ToUint64")]
  public static extern ulong CGameID_ToUint64(HandleRef jarg1);

  /// <summary>
  /// Returns an address instead of the value. Reading through it needs Marshal.ReadInt64, whose
  /// signed result becomes a ulong through an unchecked cast; -1, for instance, reads as
  /// 18446744073709551615.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_GetUint64Ptr")]
  public static extern IntPtr CGameID_GetUint64Ptr(HandleRef jarg1);

  /// <summary>
  /// The four Is predicates and IsValid each return bool with 4-byte default conversion. Each is
  /// its own native call, so checking several of them costs one crossing apiece.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_IsMod")]
  public static extern bool CGameID_IsMod(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_IsShortcut")]
  public static extern bool CGameID_IsShortcut(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_IsP2PFile")]
  public static extern bool CGameID_IsP2PFile(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_IsSteamApp")]
  public static extern bool CGameID_IsSteamApp(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_ModID")]
  public static extern uint CGameID_ModID(HandleRef jarg1);

  /// <summary>
  /// AppID returns uint, the type the app-id entries elsewhere take, so the result can go straight
  /// into ISteamApps_BIsSubscribedApp or ISteamFriends_ActivateGameOverlayToStore.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_AppID")]
  public static extern uint CGameID_AppID(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_IsValid")]
  public static extern bool CGameID_IsValid(HandleRef jarg1);

  /// <summary>
  /// Reset changes the native object in place, so a ulong taken earlier with CGameID_ToUint64 keeps
  /// the old value.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CGameID_Reset")]
  public static extern void CGameID_Reset(HandleRef jarg1);

  /// <summary>
  /// Frees a CGameID pointer from one of the five constructors; the same once-only rule as
  /// delete_CSteamID applies.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_CGameID")]
  public static extern void delete_CGameID(HandleRef jarg1);

  /// <summary>
  /// A text-length limit read at run time as int; code that sizes a buffer or trims text against it
  /// should read it here instead of hard-coding a number.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_cchGameExtraInfoMax_get")]
  public static extern int k_cchGameExtraInfoMax_get();

  /// <summary>
  /// The two query-port readers return int, although the port arguments elsewhere in this class are
  /// ushort or uint. Comparing a port with one of them needs a widening or a cast.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_QUERY_PORT_NOT_INITIALIZED_get")]
  public static extern int QUERY_PORT_NOT_INITIALIZED_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_QUERY_PORT_ERROR_get")]
  public static extern int QUERY_PORT_ERROR_get();

  /// <summary>
  /// Pipe handles are plain ints with no managed wrapper, so nothing frees them automatically.
  /// BReleaseSteamPipe, which takes an int, is the entry that hands one back.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_CreateSteamPipe")]
  public static extern int ISteamClient_CreateSteamPipe(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_BReleaseSteamPipe")]
  public static extern bool ISteamClient_BReleaseSteamPipe(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The user handle returned here is another plain int. ReleaseUser, which takes two ints, is the
  /// entry that releases handles of this kind.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_ConnectToGlobalUser")]
  public static extern int ISteamClient_ConnectToGlobalUser(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Unlike ConnectToGlobalUser, this takes an extra HandleRef before its int. A HandleRef carries
  /// only a raw pointer, so the memory it points at has to stay valid for the call, for example
  /// memory from Marshal.AllocHGlobal that is freed with Marshal.FreeHGlobal afterwards.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_CreateLocalUser")]
  public static extern int ISteamClient_CreateLocalUser(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_ReleaseUser")]
  public static extern void ISteamClient_ReleaseUser(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The trailing string is converted to a null-terminated ANSI copy, the C# DllImport default, and
  /// that copy exists only for the duration of the call. The returned IntPtr is raw, and
  /// IntPtr.Zero stands for a null native pointer that should not be wrapped and used.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamUser")]
  public static extern IntPtr ISteamClient_GetISteamUser(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamGameServer")]
  public static extern IntPtr ISteamClient_GetISteamGameServer(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_SetLocalIPBinding")]
  public static extern void ISteamClient_SetLocalIPBinding(HandleRef jarg1, uint jarg2, ushort jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamFriends")]
  public static extern IntPtr ISteamClient_GetISteamFriends(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  /// <summary>
  /// GetISteamUtils takes one int where its neighbours take two. Because every one of these handles
  /// is an int, a misplaced argument still compiles.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamUtils")]
  public static extern IntPtr ISteamClient_GetISteamUtils(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamMatchmaking")]
  public static extern IntPtr ISteamClient_GetISteamMatchmaking(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamMasterServerUpdater")]
  public static extern IntPtr ISteamClient_GetISteamMasterServerUpdater(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamMatchmakingServers")]
  public static extern IntPtr ISteamClient_GetISteamMatchmakingServers(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  /// <summary>
  /// The result is untyped. A caller has to know what the string names before treating the pointer
  /// as any particular interface and passing it to that interface's entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamGenericInterface")]
  public static extern IntPtr ISteamClient_GetISteamGenericInterface(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamUserStats")]
  public static extern IntPtr ISteamClient_GetISteamUserStats(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamGameServerStats")]
  public static extern IntPtr ISteamClient_GetISteamGameServerStats(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamApps")]
  public static extern IntPtr ISteamClient_GetISteamApps(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamNetworking")]
  public static extern IntPtr ISteamClient_GetISteamNetworking(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetISteamRemoteStorage")]
  public static extern IntPtr ISteamClient_GetISteamRemoteStorage(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_RunFrame")]
  public static extern void ISteamClient_RunFrame(HandleRef jarg1);

  /// <summary>
  /// The count is uint. If it wraps past 4294967295, the unchecked uint subtraction of two readings
  /// still gives the right difference across a single wrap; for example, 5 minus 4294967290 yields
  /// 11.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_GetIPCCallCount")]
  public static extern uint ISteamClient_GetIPCCallCount(HandleRef jarg1);

  /// <summary>
  /// The hook is passed as a HandleRef, that is, as a raw function pointer, not as a delegate.
  /// Marshal.GetFunctionPointerForDelegate produces such a pointer from a managed method, and the
  /// delegate must then stay referenced for as long as native code may call it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamClient_SetWarningMessageHook")]
  public static extern void ISteamClient_SetWarningMessageHook(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Releases the client interface through its HandleRef. Ints from CreateSteamPipe or
  /// ConnectToGlobalUser are not part of the HandleRef and have to be handled separately.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamClient")]
  public static extern void delete_ISteamClient(HandleRef jarg1);

  /// <summary>
  /// The interface version readers return a string of the type the matching GetISteam entries take
  /// as their last argument, so a value read here can be passed straight through. The returned text
  /// is copied into a new managed string.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMCLIENT_INTERFACE_VERSION_get")]
  public static extern string STEAMCLIENT_INTERFACE_VERSION_get();

  /// <summary>
  /// These base readers return int. That is the type of every k_iCallback_get reader, of
  /// SteamAPI_RegisterCallback's second argument and of CallbackMsg_t m_iCallback, so values from
  /// all of them can be compared or passed without conversion.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamUserCallbacks_get")]
  public static extern int k_iSteamUserCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamGameServerCallbacks_get")]
  public static extern int k_iSteamGameServerCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamFriendsCallbacks_get")]
  public static extern int k_iSteamFriendsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamBillingCallbacks_get")]
  public static extern int k_iSteamBillingCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamMatchmakingCallbacks_get")]
  public static extern int k_iSteamMatchmakingCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamContentServerCallbacks_get")]
  public static extern int k_iSteamContentServerCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamUtilsCallbacks_get")]
  public static extern int k_iSteamUtilsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iClientFriendsCallbacks_get")]
  public static extern int k_iClientFriendsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iClientUserCallbacks_get")]
  public static extern int k_iClientUserCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamAppsCallbacks_get")]
  public static extern int k_iSteamAppsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamUserStatsCallbacks_get")]
  public static extern int k_iSteamUserStatsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamNetworkingCallbacks_get")]
  public static extern int k_iSteamNetworkingCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iClientRemoteStorageCallbacks_get")]
  public static extern int k_iClientRemoteStorageCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamUserItemsCallbacks_get")]
  public static extern int k_iSteamUserItemsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamGameServerItemsCallbacks_get")]
  public static extern int k_iSteamGameServerItemsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iClientUtilsCallbacks_get")]
  public static extern int k_iClientUtilsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamGameCoordinatorCallbacks_get")]
  public static extern int k_iSteamGameCoordinatorCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamGameServerStatsCallbacks_get")]
  public static extern int k_iSteamGameServerStatsCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteam2AsyncCallbacks_get")]
  public static extern int k_iSteam2AsyncCallbacks_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_iSteamGameStatsCallbacks_get")]
  public static extern int k_iSteamGameStatsCallbacks_get();

  /// <summary>
  /// This is the last of the base-id readers. Like the others, it is read anew on each call, and
  /// the caller decides whether to keep the value.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_iClientHTTPCallbacks_get")]
  public static extern int k_iClientHTTPCallbacks_get();

  /// <summary>
  /// CallbackMsg_t fields are written and read one at a time through these accessor pairs on a
  /// native struct reached by HandleRef. There is no bulk copy, so the values form a consistent set
  /// only if nothing changes the struct between the individual calls.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackMsg_t_m_hSteamUser_set")]
  public static extern void CallbackMsg_t_m_hSteamUser_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackMsg_t_m_hSteamUser_get")]
  public static extern int CallbackMsg_t_m_hSteamUser_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackMsg_t_m_iCallback_set")]
  public static extern void CallbackMsg_t_m_iCallback_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Comparing this int with a k_iCallback_get value, such as the one from
  /// PersonaStateChange_t_k_iCallback_get, lets the message type be matched to a struct before
  /// m_pubParam is interpreted.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackMsg_t_m_iCallback_get")]
  public static extern int CallbackMsg_t_m_iCallback_get(HandleRef jarg1);

  /// <summary>
  /// The payload pointer is set from a HandleRef. The struct receives only the address, so the
  /// memory behind it has to stay valid for as long as the struct is used.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackMsg_t_m_pubParam_set")]
  public static extern void CallbackMsg_t_m_pubParam_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The payload arrives as a bare pointer plus the int from m_cubParam_get. Marshal.Copy with that
  /// int as the length copies it into a managed array; a 12-byte payload needs a byte[12], a length
  /// of zero copies nothing, and a negative length throws ArgumentOutOfRangeException.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackMsg_t_m_pubParam_get")]
  public static extern IntPtr CallbackMsg_t_m_pubParam_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackMsg_t_m_cubParam_set")]
  public static extern void CallbackMsg_t_m_cubParam_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackMsg_t_m_cubParam_get")]
  public static extern int CallbackMsg_t_m_cubParam_get(HandleRef jarg1);

  /// <summary>
  /// Creates a native CallbackMsg_t that the four accessor pairs can read and write; it is released
  /// through delete_CallbackMsg_t.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CallbackMsg_t")]
  public static extern IntPtr new_CallbackMsg_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_CallbackMsg_t")]
  public static extern void delete_CallbackMsg_t(HandleRef jarg1);

  /// <summary>
  /// Returns the user handle as an int of the same type that ConnectToGlobalUser returns and
  /// ReleaseUser takes.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_GetHSteamUser")]
  public static extern int ISteamUser_GetHSteamUser(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_BLoggedOn")]
  public static extern bool ISteamUser_BLoggedOn(HandleRef jarg1);

  /// <summary>
  /// Returns a raw CSteamID pointer. Wrapping it in a HandleRef allows the CSteamID entries to read
  /// it, and the IntPtr itself carries no information about who frees it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_GetSteamID")]
  public static extern IntPtr ISteamUser_GetSteamID(HandleRef jarg1);

  /// <summary>
  /// The arguments follow a fixed order after the user interface: a buffer pointer with an int
  /// beside it, a CSteamID HandleRef, a uint and ushort pair, and a bool passed as a 4-byte value.
  /// The buffer memory has to stay valid for the call, and the result is returned as int.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_InitiateGameConnection")]
  public static extern int ISteamUser_InitiateGameConnection(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4, uint jarg5, ushort jarg6, bool jarg7);

  /// <summary>
  /// Takes the same uint and ushort pair that InitiateGameConnection takes in its fifth and sixth
  /// positions, so one stored pair can serve both calls.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_TerminateGameConnection")]
  public static extern void ISteamUser_TerminateGameConnection(HandleRef jarg1, uint jarg2, ushort jarg3);

  /// <summary>
  /// _0 and _1 differ only in the trailing string. Calling _1 omits the string altogether, whereas
  /// passing null to _0 sends a null pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_TrackAppUsageEvent__SWIG_0")]
  public static extern void ISteamUser_TrackAppUsageEvent__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_TrackAppUsageEvent__SWIG_1")]
  public static extern void ISteamUser_TrackAppUsageEvent__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// The marshaler gives native code a buffer sized from the builder's Capacity and copies the text
  /// back after the call. The StringBuilder therefore has to be created with enough capacity
  /// beforehand, because text the buffer cannot hold never reaches managed code.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_GetUserDataFolder")]
  public static extern bool ISteamUser_GetUserDataFolder(HandleRef jarg1, System.Text.StringBuilder jarg2, int jarg3);

  /// <summary>
  /// Starting and stopping recording are separate calls that take only the interface, with no
  /// result; they leave nothing for managed code to track apart from the order in which they were
  /// called.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_StartVoiceRecording")]
  public static extern void ISteamUser_StartVoiceRecording(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_StopVoiceRecording")]
  public static extern void ISteamUser_StopVoiceRecording(HandleRef jarg1);

  /// <summary>
  /// The two out uint values are written natively and copied back when the call returns, so, unlike
  /// the HandleRef buffers, they need no manual allocation.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_GetAvailableVoice")]
  public static extern int ISteamUser_GetAvailableVoice(HandleRef jarg1, out uint jarg2, out uint jarg3);

  /// <summary>
  /// The arguments come in two parallel groups after the interface, each made of a bool, a buffer
  /// HandleRef, a uint and an out uint. Positions two to five form the first group and six to nine
  /// the second, and each buffer must stay valid for the call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_GetVoice")]
  public static extern int ISteamUser_GetVoice(HandleRef jarg1, bool jarg2, HandleRef jarg3, uint jarg4, out uint jarg5, bool jarg6, HandleRef jarg7, uint jarg8, out uint jarg9);

  /// <summary>
  /// One source buffer with its uint and one destination buffer with its uint, followed by an out
  /// uint. Both buffers are raw pointers, so the caller allocates and frees them.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_DecompressVoice")]
  public static extern int ISteamUser_DecompressVoice(HandleRef jarg1, HandleRef jarg2, uint jarg3, HandleRef jarg4, uint jarg5, out uint jarg6);

  /// <summary>
  /// The uint result has the type that k_HAuthTicketInvalid_get yields and CancelAuthTicket takes,
  /// so it can be checked against the invalid value and later handed to the cancel entry.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_GetAuthSessionTicket")]
  public static extern uint ISteamUser_GetAuthSessionTicket(HandleRef jarg1, HandleRef jarg2, int jarg3, out uint jarg4);

  /// <summary>
  /// Begin and End both take the id as a CSteamID HandleRef, so the same wrapped id object can be
  /// kept and passed to both calls.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_BeginAuthSession")]
  public static extern int ISteamUser_BeginAuthSession(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_EndAuthSession")]
  public static extern void ISteamUser_EndAuthSession(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_CancelAuthTicket")]
  public static extern void ISteamUser_CancelAuthTicket(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Returns an int, while the app id goes in as uint, the type shared with the other app-id
  /// entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUser_UserHasLicenseForApp")]
  public static extern int ISteamUser_UserHasLicenseForApp(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  /// <summary>
  /// Releases the user interface through its HandleRef; ticket uints and CSteamID objects obtained
  /// through it are released separately.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamUser")]
  public static extern void delete_ISteamUser(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMUSER_INTERFACE_VERSION_get")]
  public static extern string STEAMUSER_INTERFACE_VERSION_get();

  /// <summary>
  /// Each callback struct type gets a k_iCallback_get reader, a new_ and delete_ pair, and accessor
  /// pairs for its fields. SteamServersConnected_t exposes no fields, so only its id and lifetime
  /// entries appear.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamServersConnected_t_k_iCallback_get")]
  public static extern int SteamServersConnected_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_new_SteamServersConnected_t")]
  public static extern IntPtr new_SteamServersConnected_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_SteamServersConnected_t")]
  public static extern void delete_SteamServersConnected_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamServerConnectFailure_t_k_iCallback_get")]
  public static extern int SteamServerConnectFailure_t_k_iCallback_get();

  /// <summary>
  /// The result code moves as int. Reading it requires a struct from
  /// new_SteamServerConnectFailure_t, or a pointer to one, wrapped in a HandleRef.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamServerConnectFailure_t_m_eResult_set")]
  public static extern void SteamServerConnectFailure_t_m_eResult_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamServerConnectFailure_t_m_eResult_get")]
  public static extern int SteamServerConnectFailure_t_m_eResult_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_SteamServerConnectFailure_t")]
  public static extern IntPtr new_SteamServerConnectFailure_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_SteamServerConnectFailure_t")]
  public static extern void delete_SteamServerConnectFailure_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamServersDisconnected_t_k_iCallback_get")]
  public static extern int SteamServersDisconnected_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamServersDisconnected_t_m_eResult_set")]
  public static extern void SteamServersDisconnected_t_m_eResult_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamServersDisconnected_t_m_eResult_get")]
  public static extern int SteamServersDisconnected_t_m_eResult_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_SteamServersDisconnected_t")]
  public static extern IntPtr new_SteamServersDisconnected_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_SteamServersDisconnected_t")]
  public static extern void delete_SteamServersDisconnected_t(HandleRef jarg1);

  /// <summary>
  /// ClientGameServerDeny_t carries five fields: an app id, an address, a port, a flag and a
  /// reason, each with its own accessor pair. The address and port use the uint and ushort form
  /// found elsewhere in this class.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_k_iCallback_get")]
  public static extern int ClientGameServerDeny_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_uAppID_set")]
  public static extern void ClientGameServerDeny_t_m_uAppID_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_uAppID_get")]
  public static extern uint ClientGameServerDeny_t_m_uAppID_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_unGameServerIP_set")]
  public static extern void ClientGameServerDeny_t_m_unGameServerIP_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_unGameServerIP_get")]
  public static extern uint ClientGameServerDeny_t_m_unGameServerIP_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_usGameServerPort_set")]
  public static extern void ClientGameServerDeny_t_m_usGameServerPort_set(HandleRef jarg1, ushort jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_usGameServerPort_get")]
  public static extern ushort ClientGameServerDeny_t_m_usGameServerPort_get(HandleRef jarg1);

  /// <summary>
  /// This flag crosses as ushort, not bool. Readers test it against zero, and writing true needs an
  /// explicit value such as (ushort)1, since C# has no implicit conversion from bool to an integer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_bSecure_set")]
  public static extern void ClientGameServerDeny_t_m_bSecure_set(HandleRef jarg1, ushort jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_bSecure_get")]
  public static extern ushort ClientGameServerDeny_t_m_bSecure_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_uReason_set")]
  public static extern void ClientGameServerDeny_t_m_uReason_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ClientGameServerDeny_t_m_uReason_get")]
  public static extern uint ClientGameServerDeny_t_m_uReason_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_ClientGameServerDeny_t")]
  public static extern IntPtr new_ClientGameServerDeny_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ClientGameServerDeny_t")]
  public static extern void delete_ClientGameServerDeny_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_IPCFailure_t_k_iCallback_get")]
  public static extern int IPCFailure_t_k_iCallback_get();

  /// <summary>
  /// The failure type is a single byte, so it can only hold 0 to 255. An explicit cast turns it
  /// into a C# enum, and values without a named member are kept as they are rather than rejected.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_IPCFailure_t_m_eFailureType_set")]
  public static extern void IPCFailure_t_m_eFailureType_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_IPCFailure_t_m_eFailureType_get")]
  public static extern byte IPCFailure_t_m_eFailureType_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_IPCFailure_t")]
  public static extern IntPtr new_IPCFailure_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_IPCFailure_t")]
  public static extern void delete_IPCFailure_t(HandleRef jarg1);

  /// <summary>
  /// ValidateAuthTicketResponse_t pairs a CSteamID field with an int response. The id comes out as
  /// a raw pointer, while the response is copied out as an int value.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ValidateAuthTicketResponse_t_k_iCallback_get")]
  public static extern int ValidateAuthTicketResponse_t_k_iCallback_get();

  /// <summary>
  /// The field value comes in as a HandleRef to a CSteamID, which keeps that wrapper reachable
  /// until the call returns. Nothing here ties the wrapper's lifetime to the struct after that.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ValidateAuthTicketResponse_t_m_SteamID_set")]
  public static extern void ValidateAuthTicketResponse_t_m_SteamID_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer rather than a ulong. To get a comparable number, the pointer is wrapped
  /// in a HandleRef and passed to CSteamID_ConvertToUint64.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ValidateAuthTicketResponse_t_m_SteamID_get")]
  public static extern IntPtr ValidateAuthTicketResponse_t_m_SteamID_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ValidateAuthTicketResponse_t_m_eAuthSessionResponse_set")]
  public static extern void ValidateAuthTicketResponse_t_m_eAuthSessionResponse_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ValidateAuthTicketResponse_t_m_eAuthSessionResponse_get")]
  public static extern int ValidateAuthTicketResponse_t_m_eAuthSessionResponse_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_ValidateAuthTicketResponse_t")]
  public static extern IntPtr new_ValidateAuthTicketResponse_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ValidateAuthTicketResponse_t")]
  public static extern void delete_ValidateAuthTicketResponse_t(HandleRef jarg1);

  /// <summary>
  /// The game id field is set from a HandleRef to a CGameID. new_FriendGameInfo_t creates a struct
  /// whose HandleRef fits the last argument of ISteamFriends_GetFriendGamePlayed; its fields can
  /// then be read here one by one, and it is freed with delete_FriendGameInfo_t.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_gameID_set")]
  public static extern void FriendGameInfo_t_m_gameID_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_gameID_get")]
  public static extern IntPtr FriendGameInfo_t_m_gameID_get(HandleRef jarg1);

  /// <summary>
  /// The address is a uint and fits 32 bits. Combined with the ushort port entries that follow, it
  /// gives the same address-and-port shape that SetLocalIPBinding takes.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_unGameIP_set")]
  public static extern void FriendGameInfo_t_m_unGameIP_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_unGameIP_get")]
  public static extern uint FriendGameInfo_t_m_unGameIP_get(HandleRef jarg1);

  /// <summary>
  /// Ports are ushort, 0 to 65535. An int such as 70000 needs an explicit cast, and unchecked it
  /// wraps to 70000 - 65536 = 4464, so a port has to be range-checked before it is cast.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_usGamePort_set")]
  public static extern void FriendGameInfo_t_m_usGamePort_set(HandleRef jarg1, ushort jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_usGamePort_get")]
  public static extern ushort FriendGameInfo_t_m_usGamePort_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_usQueryPort_set")]
  public static extern void FriendGameInfo_t_m_usQueryPort_set(HandleRef jarg1, ushort jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_usQueryPort_get")]
  public static extern ushort FriendGameInfo_t_m_usQueryPort_get(HandleRef jarg1);

  /// <summary>
  /// The lobby field uses the CSteamID HandleRef form, unlike LobbyEnter_t and similar structs,
  /// which hold lobby ids as ulong.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_steamIDLobby_set")]
  public static extern void FriendGameInfo_t_m_steamIDLobby_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FriendGameInfo_t_m_steamIDLobby_get")]
  public static extern IntPtr FriendGameInfo_t_m_steamIDLobby_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_FriendGameInfo_t")]
  public static extern IntPtr new_FriendGameInfo_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_FriendGameInfo_t")]
  public static extern void delete_FriendGameInfo_t(HandleRef jarg1);

  /// <summary>
  /// Name-length limits are read as int. The third reader, k_cubChatMetadataMax_get, returns uint,
  /// so comparing it with an int length needs a cast.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_cchPersonaNameMax_get")]
  public static extern int k_cchPersonaNameMax_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_cwchPersonaNameMax_get")]
  public static extern int k_cwchPersonaNameMax_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_cubChatMetadataMax_get")]
  public static extern uint k_cubChatMetadataMax_get();

  /// <summary>
  /// The returned text is copied into a new managed string. A null native pointer comes back as
  /// null, so a missing name shows up as null rather than as an empty string.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetPersonaName")]
  public static extern string ISteamFriends_GetPersonaName(HandleRef jarg1);

  /// <summary>
  /// The name is converted with the platform's ANSI setting, which is UTF-8 on Unix-like systems
  /// under .NET and the active code page on Windows. On Windows, characters outside that code page
  /// are replaced before the text reaches native code.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_SetPersonaName")]
  public static extern void ISteamFriends_SetPersonaName(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetPersonaState")]
  public static extern int ISteamFriends_GetPersonaState(HandleRef jarg1);

  /// <summary>
  /// The int passed here and the int passed first to GetFriendByIndex have the same type. Given a
  /// count of 3, the valid indexes run from 0 to 2, and each index returns a raw CSteamID pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendCount")]
  public static extern int ISteamFriends_GetFriendCount(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendByIndex")]
  public static extern IntPtr ISteamFriends_GetFriendByIndex(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The relationship and persona-state readers both take a CSteamID HandleRef and return int, so
  /// one wrapped id can be queried for both.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendRelationship")]
  public static extern int ISteamFriends_GetFriendRelationship(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendPersonaState")]
  public static extern int ISteamFriends_GetFriendPersonaState(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendPersonaName")]
  public static extern string ISteamFriends_GetFriendPersonaName(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The int result has the type that ISteamUtils_GetImageSize and ISteamUtils_GetImageRGBA take as
  /// their image argument, which lets an avatar value be passed on to read its size and pixels.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendAvatar")]
  public static extern int ISteamFriends_GetFriendAvatar(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Both the friend and the info struct cross as HandleRef. A struct from new_FriendGameInfo_t can
  /// serve as the third argument, and its fields are read afterwards through the FriendGameInfo_t
  /// accessors.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendGamePlayed")]
  public static extern bool ISteamFriends_GetFriendGamePlayed(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The history index is an int after the friend id; the text returned for it is copied into a new
  /// managed string, or is null for a null native pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendPersonaNameHistory")]
  public static extern string ISteamFriends_GetFriendPersonaNameHistory(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_HasFriend")]
  public static extern bool ISteamFriends_HasFriend(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Clans follow the count-then-index pattern. GetClanByIndex returns a raw CSteamID pointer, and
  /// that pointer can be wrapped in a HandleRef and passed to GetClanName.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetClanCount")]
  public static extern int ISteamFriends_GetClanCount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetClanByIndex")]
  public static extern IntPtr ISteamFriends_GetClanByIndex(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetClanName")]
  public static extern string ISteamFriends_GetClanName(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The source versions of count and index take the source as a CSteamID HandleRef. With a count
  /// of 4, indexes 0 through 3 are valid positions for GetFriendFromSourceByIndex.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendCountFromSource")]
  public static extern int ISteamFriends_GetFriendCountFromSource(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_GetFriendFromSourceByIndex")]
  public static extern IntPtr ISteamFriends_GetFriendFromSourceByIndex(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_IsUserInSource")]
  public static extern bool ISteamFriends_IsUserInSource(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The speaking flag is a bool passed as a 4-byte value, placed after the user's CSteamID
  /// HandleRef.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_SetInGameVoiceSpeaking")]
  public static extern void ISteamFriends_SetInGameVoiceSpeaking(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  /// <summary>
  /// The overlay entries take their target as an ANSI string copy that lives only for the call.
  /// ActivateGameOverlayToUser also takes a CSteamID, and ActivateGameOverlayToStore takes a uint
  /// app id instead of text.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_ActivateGameOverlay")]
  public static extern void ISteamFriends_ActivateGameOverlay(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_ActivateGameOverlayToUser")]
  public static extern void ISteamFriends_ActivateGameOverlayToUser(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_ActivateGameOverlayToWebPage")]
  public static extern void ISteamFriends_ActivateGameOverlayToWebPage(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamFriends_ActivateGameOverlayToStore")]
  public static extern void ISteamFriends_ActivateGameOverlayToStore(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Releases the friends interface; raw CSteamID pointers obtained from its index entries are not
  /// released by this call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamFriends")]
  public static extern void delete_ISteamFriends(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMFRIENDS_INTERFACE_VERSION_get")]
  public static extern string STEAMFRIENDS_INTERFACE_VERSION_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_PersonaStateChange_t_k_iCallback_get")]
  public static extern int PersonaStateChange_t_k_iCallback_get();

  /// <summary>
  /// PersonaStateChange_t holds the id as ulong. new_CSteamID__SWIG_3 turns it back into an object
  /// that the ISteamFriends entries accept.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_PersonaStateChange_t_m_ulSteamID_set")]
  public static extern void PersonaStateChange_t_m_ulSteamID_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_PersonaStateChange_t_m_ulSteamID_get")]
  public static extern ulong PersonaStateChange_t_m_ulSteamID_get(HandleRef jarg1);

  /// <summary>
  /// Change flags travel as an int. A bit is tested with (value &amp; bit) != 0; with value 5 and
  /// bit 4 the expression gives 4, so the test holds.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_PersonaStateChange_t_m_nChangeFlags_set")]
  public static extern void PersonaStateChange_t_m_nChangeFlags_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_PersonaStateChange_t_m_nChangeFlags_get")]
  public static extern int PersonaStateChange_t_m_nChangeFlags_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_PersonaStateChange_t")]
  public static extern IntPtr new_PersonaStateChange_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_PersonaStateChange_t")]
  public static extern void delete_PersonaStateChange_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameOverlayActivated_t_k_iCallback_get")]
  public static extern int GameOverlayActivated_t_k_iCallback_get();

  /// <summary>
  /// The active flag is a byte, so readers compare it with zero and writers pass an explicit (byte)
  /// value.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_GameOverlayActivated_t_m_bActive_set")]
  public static extern void GameOverlayActivated_t_m_bActive_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameOverlayActivated_t_m_bActive_get")]
  public static extern byte GameOverlayActivated_t_m_bActive_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_GameOverlayActivated_t")]
  public static extern IntPtr new_GameOverlayActivated_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_GameOverlayActivated_t")]
  public static extern void delete_GameOverlayActivated_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameServerChangeRequested_t_k_iCallback_get")]
  public static extern int GameServerChangeRequested_t_k_iCallback_get();

  /// <summary>
  /// String fields are set from an ANSI copy made for the call, and reading one returns a new
  /// managed copy. Changing the returned string has no effect on the native struct.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_GameServerChangeRequested_t_m_rgchServer_set")]
  public static extern void GameServerChangeRequested_t_m_rgchServer_set(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameServerChangeRequested_t_m_rgchServer_get")]
  public static extern string GameServerChangeRequested_t_m_rgchServer_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameServerChangeRequested_t_m_rgchPassword_set")]
  public static extern void GameServerChangeRequested_t_m_rgchPassword_set(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameServerChangeRequested_t_m_rgchPassword_get")]
  public static extern string GameServerChangeRequested_t_m_rgchPassword_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_GameServerChangeRequested_t")]
  public static extern IntPtr new_GameServerChangeRequested_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_GameServerChangeRequested_t")]
  public static extern void delete_GameServerChangeRequested_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameLobbyJoinRequested_t_k_iCallback_get")]
  public static extern int GameLobbyJoinRequested_t_k_iCallback_get();

  /// <summary>
  /// Both ids in GameLobbyJoinRequested_t are CSteamID HandleRefs on the way in and raw IntPtrs on
  /// the way out.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_GameLobbyJoinRequested_t_m_steamIDLobby_set")]
  public static extern void GameLobbyJoinRequested_t_m_steamIDLobby_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameLobbyJoinRequested_t_m_steamIDLobby_get")]
  public static extern IntPtr GameLobbyJoinRequested_t_m_steamIDLobby_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameLobbyJoinRequested_t_m_steamIDFriend_set")]
  public static extern void GameLobbyJoinRequested_t_m_steamIDFriend_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_GameLobbyJoinRequested_t_m_steamIDFriend_get")]
  public static extern IntPtr GameLobbyJoinRequested_t_m_steamIDFriend_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_GameLobbyJoinRequested_t")]
  public static extern IntPtr new_GameLobbyJoinRequested_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_GameLobbyJoinRequested_t")]
  public static extern void delete_GameLobbyJoinRequested_t(HandleRef jarg1);

  /// <summary>
  /// These name-length limits are ints read at run time and apply to the string arguments of the
  /// ISteamUserStats entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_cchStatNameMax_get")]
  public static extern int k_cchStatNameMax_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_cchLeaderboardNameMax_get")]
  public static extern int k_cchLeaderboardNameMax_get();

  /// <summary>
  /// This int limit has the type of the detail counts that
  /// ISteamUserStats_GetDownloadedLeaderboardEntry and ISteamUserStats_UploadLeaderboardScore take
  /// as their last argument.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_cLeaderboardDetailsMax_get")]
  public static extern int k_cLeaderboardDetailsMax_get();

  /// <summary>
  /// LeaderboardEntry_t has four fields: a user id held as a CSteamID object, plus rank, score and
  /// detail count held as ints.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardEntry_t_m_steamIDUser_set")]
  public static extern void LeaderboardEntry_t_m_steamIDUser_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardEntry_t_m_steamIDUser_get")]
  public static extern IntPtr LeaderboardEntry_t_m_steamIDUser_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardEntry_t_m_nGlobalRank_set")]
  public static extern void LeaderboardEntry_t_m_nGlobalRank_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardEntry_t_m_nGlobalRank_get")]
  public static extern int LeaderboardEntry_t_m_nGlobalRank_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardEntry_t_m_nScore_set")]
  public static extern void LeaderboardEntry_t_m_nScore_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardEntry_t_m_nScore_get")]
  public static extern int LeaderboardEntry_t_m_nScore_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardEntry_t_m_cDetails_set")]
  public static extern void LeaderboardEntry_t_m_cDetails_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardEntry_t_m_cDetails_get")]
  public static extern int LeaderboardEntry_t_m_cDetails_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LeaderboardEntry_t")]
  public static extern IntPtr new_LeaderboardEntry_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LeaderboardEntry_t")]
  public static extern void delete_LeaderboardEntry_t(HandleRef jarg1);

  /// <summary>
  /// Returns bool as a 4-byte value. It takes only the interface, so any request it makes carries
  /// no handle that managed code could track.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_RequestCurrentStats")]
  public static extern bool ISteamUserStats_RequestCurrentStats(HandleRef jarg1);

  /// <summary>
  /// The two GetStat entries share one managed signature and differ only in entry point. The memory
  /// behind the HandleRef therefore has to suit whichever entry is called; nothing in the types
  /// enforces that.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetStat__SWIG_0")]
  public static extern bool ISteamUserStats_GetStat__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetStat__SWIG_1")]
  public static extern bool ISteamUserStats_GetStat__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// The SetStat pair takes int in _0 and float in _1. As separate exports, the caller picks the
  /// entry, and passing an int to _1 silently widens it to float.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_SetStat__SWIG_0")]
  public static extern bool ISteamUserStats_SetStat__SWIG_0(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_SetStat__SWIG_1")]
  public static extern bool ISteamUserStats_SetStat__SWIG_1(HandleRef jarg1, string jarg2, float jarg3);

  /// <summary>
  /// The stat name is followed by a float and a double, in that order. Both are floating-point
  /// types, so a value placed in the wrong position converts silently instead of failing to
  /// compile.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_UpdateAvgRateStat")]
  public static extern bool ISteamUserStats_UpdateAvgRateStat(HandleRef jarg1, string jarg2, float jarg3, double jarg4);

  /// <summary>
  /// The HandleRef is where native code writes its result. A C# bool local cannot be passed here,
  /// so the storage has to be native memory sized for the native type, allocated before the call
  /// and read back and freed afterwards.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetAchievement")]
  public static extern bool ISteamUserStats_GetAchievement(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_SetAchievement")]
  public static extern bool ISteamUserStats_SetAchievement(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_ClearAchievement")]
  public static extern bool ISteamUserStats_ClearAchievement(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Two HandleRef outputs follow the name. Each needs its own native storage, valid for the whole
  /// call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetAchievementAndUnlockTime")]
  public static extern bool ISteamUserStats_GetAchievementAndUnlockTime(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// Returns bool as a 4-byte value and takes only the interface; it follows any number of SetStat
  /// or SetAchievement calls made on the same interface.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_StoreStats")]
  public static extern bool ISteamUserStats_StoreStats(HandleRef jarg1);

  /// <summary>
  /// The int result has the type that ISteamUtils_GetImageSize takes, and the same type as
  /// UserAchievementIconFetched_t m_nIconHandle.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetAchievementIcon")]
  public static extern int ISteamUserStats_GetAchievementIcon(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Both strings go in as ANSI copies for the call, and a new managed string comes back; a null
  /// native pointer arrives as null.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetAchievementDisplayAttribute")]
  public static extern string ISteamUserStats_GetAchievementDisplayAttribute(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// The two uints follow the name in the same order in which UserAchievementStored_t lists
  /// m_nCurProgress and m_nMaxProgress.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_IndicateAchievementProgress")]
  public static extern bool ISteamUserStats_IndicateAchievementProgress(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4);

  /// <summary>
  /// The ulong result has the type that SteamAPI_RegisterCallResult, ISteamUtils_IsAPICallCompleted
  /// and SteamAPICallCompleted_t m_hAsyncCall use. Keeping it allows a later completion to be
  /// matched against this request.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_RequestUserStats")]
  public static extern ulong ISteamUserStats_RequestUserStats(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// These are the user-specific version of the GetStat pair, with the same identical managed
  /// signatures. The storage behind the last HandleRef has to suit the entry chosen.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetUserStat__SWIG_0")]
  public static extern bool ISteamUserStats_GetUserStat__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetUserStat__SWIG_1")]
  public static extern bool ISteamUserStats_GetUserStat__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetUserAchievement")]
  public static extern bool ISteamUserStats_GetUserAchievement(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetUserAchievementAndUnlockTime")]
  public static extern bool ISteamUserStats_GetUserAchievementAndUnlockTime(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4, HandleRef jarg5);

  /// <summary>
  /// Takes a single bool after the interface, passed as a 4-byte value.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_ResetAllStats")]
  public static extern bool ISteamUserStats_ResetAllStats(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Every 64-bit value in these entries is a plain ulong. Nothing in the types stops a result of
  /// this call from being passed where GetLeaderboardName expects its ulong, and
  /// LeaderboardFindResult_t m_hSteamLeaderboard carries a value of the same type.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_FindOrCreateLeaderboard")]
  public static extern ulong ISteamUserStats_FindOrCreateLeaderboard(HandleRef jarg1, string jarg2, int jarg3, int jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_FindLeaderboard")]
  public static extern ulong ISteamUserStats_FindLeaderboard(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetLeaderboardName")]
  public static extern string ISteamUserStats_GetLeaderboardName(HandleRef jarg1, ulong jarg2);

  /// <summary>
  /// The leaderboard readers each take the interface and a ulong and return a plain value; the name
  /// comes back as a new managed string copy.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetLeaderboardEntryCount")]
  public static extern int ISteamUserStats_GetLeaderboardEntryCount(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetLeaderboardSortMethod")]
  public static extern int ISteamUserStats_GetLeaderboardSortMethod(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetLeaderboardDisplayType")]
  public static extern int ISteamUserStats_GetLeaderboardDisplayType(HandleRef jarg1, ulong jarg2);

  /// <summary>
  /// Three ints follow the ulong. The ulong result has the same type as
  /// LeaderboardScoresDownloaded_t m_hSteamLeaderboardEntries and the first argument of
  /// GetDownloadedLeaderboardEntry.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_DownloadLeaderboardEntries")]
  public static extern ulong ISteamUserStats_DownloadLeaderboardEntries(HandleRef jarg1, ulong jarg2, int jarg3, int jarg4, int jarg5);

  /// <summary>
  /// The leading ulong and int match the types of LeaderboardScoresDownloaded_t
  /// m_hSteamLeaderboardEntries and m_cEntryCount. With a count of 10, indexes 0 through 9 cover
  /// every entry, and each call needs two native output areas behind the HandleRefs.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetDownloadedLeaderboardEntry")]
  public static extern bool ISteamUserStats_GetDownloadedLeaderboardEntry(HandleRef jarg1, ulong jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6);

  /// <summary>
  /// The detail buffer is a HandleRef followed by its int count. The memory has to stay valid for
  /// the call, and the ulong result has the same type as the other asynchronous results.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_UploadLeaderboardScore")]
  public static extern ulong ISteamUserStats_UploadLeaderboardScore(HandleRef jarg1, ulong jarg2, int jarg3, int jarg4, HandleRef jarg5, int jarg6);

  /// <summary>
  /// The ulong result has the same type as the other asynchronous results; NumberOfCurrentPlayers_t
  /// m_cPlayers is the int field whose name matches it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUserStats_GetNumberOfCurrentPlayers")]
  public static extern ulong ISteamUserStats_GetNumberOfCurrentPlayers(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamUserStats")]
  public static extern void delete_ISteamUserStats(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMUSERSTATS_INTERFACE_VERSION_get")]
  public static extern string STEAMUSERSTATS_INTERFACE_VERSION_get();

  /// <summary>
  /// UserStatsReceived_t has three fields: a game id as ulong, a result as int and a user as a
  /// CSteamID object. That mixes value fields and object fields in one struct.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsReceived_t_k_iCallback_get")]
  public static extern int UserStatsReceived_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsReceived_t_m_nGameID_set")]
  public static extern void UserStatsReceived_t_m_nGameID_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsReceived_t_m_nGameID_get")]
  public static extern ulong UserStatsReceived_t_m_nGameID_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsReceived_t_m_eResult_set")]
  public static extern void UserStatsReceived_t_m_eResult_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsReceived_t_m_eResult_get")]
  public static extern int UserStatsReceived_t_m_eResult_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsReceived_t_m_steamIDUser_set")]
  public static extern void UserStatsReceived_t_m_steamIDUser_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsReceived_t_m_steamIDUser_get")]
  public static extern IntPtr UserStatsReceived_t_m_steamIDUser_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_UserStatsReceived_t")]
  public static extern IntPtr new_UserStatsReceived_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_UserStatsReceived_t")]
  public static extern void delete_UserStatsReceived_t(HandleRef jarg1);

  /// <summary>
  /// UserStatsStored_t repeats the ulong game id and int result of UserStatsReceived_t without the
  /// user field.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsStored_t_k_iCallback_get")]
  public static extern int UserStatsStored_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsStored_t_m_nGameID_set")]
  public static extern void UserStatsStored_t_m_nGameID_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsStored_t_m_nGameID_get")]
  public static extern ulong UserStatsStored_t_m_nGameID_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsStored_t_m_eResult_set")]
  public static extern void UserStatsStored_t_m_eResult_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsStored_t_m_eResult_get")]
  public static extern int UserStatsStored_t_m_eResult_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_UserStatsStored_t")]
  public static extern IntPtr new_UserStatsStored_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_UserStatsStored_t")]
  public static extern void delete_UserStatsStored_t(HandleRef jarg1);

  /// <summary>
  /// The progress fields are uint. (double)cur / max gives 0.3 for 3 and 10, whereas cur / max in
  /// uint arithmetic gives 0; a max of 0 throws DivideByZeroException for integer division but
  /// yields NaN or infinity with double.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_k_iCallback_get")]
  public static extern int UserAchievementStored_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_nGameID_set")]
  public static extern void UserAchievementStored_t_m_nGameID_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_nGameID_get")]
  public static extern ulong UserAchievementStored_t_m_nGameID_get(HandleRef jarg1);

  /// <summary>
  /// The group flag is a 4-byte bool here, while other flags in this class travel as byte or
  /// ushort, so each struct's accessor type has to be followed individually.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_bGroupAchievement_set")]
  public static extern void UserAchievementStored_t_m_bGroupAchievement_set(HandleRef jarg1, bool jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_bGroupAchievement_get")]
  public static extern bool UserAchievementStored_t_m_bGroupAchievement_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_rgchAchievementName_set")]
  public static extern void UserAchievementStored_t_m_rgchAchievementName_set(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_rgchAchievementName_get")]
  public static extern string UserAchievementStored_t_m_rgchAchievementName_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_nCurProgress_set")]
  public static extern void UserAchievementStored_t_m_nCurProgress_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_nCurProgress_get")]
  public static extern uint UserAchievementStored_t_m_nCurProgress_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_nMaxProgress_set")]
  public static extern void UserAchievementStored_t_m_nMaxProgress_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementStored_t_m_nMaxProgress_get")]
  public static extern uint UserAchievementStored_t_m_nMaxProgress_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_UserAchievementStored_t")]
  public static extern IntPtr new_UserAchievementStored_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_UserAchievementStored_t")]
  public static extern void delete_UserAchievementStored_t(HandleRef jarg1);

  /// <summary>
  /// The found flag is a byte, and the leaderboard value is a ulong of the same type that
  /// GetLeaderboardName and the other leaderboard readers take.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardFindResult_t_k_iCallback_get")]
  public static extern int LeaderboardFindResult_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardFindResult_t_m_hSteamLeaderboard_set")]
  public static extern void LeaderboardFindResult_t_m_hSteamLeaderboard_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardFindResult_t_m_hSteamLeaderboard_get")]
  public static extern ulong LeaderboardFindResult_t_m_hSteamLeaderboard_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardFindResult_t_m_bLeaderboardFound_set")]
  public static extern void LeaderboardFindResult_t_m_bLeaderboardFound_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardFindResult_t_m_bLeaderboardFound_get")]
  public static extern byte LeaderboardFindResult_t_m_bLeaderboardFound_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LeaderboardFindResult_t")]
  public static extern IntPtr new_LeaderboardFindResult_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LeaderboardFindResult_t")]
  public static extern void delete_LeaderboardFindResult_t(HandleRef jarg1);

  /// <summary>
  /// LeaderboardScoresDownloaded_t carries two ulongs and an int count. The second ulong and the
  /// count are the values that GetDownloadedLeaderboardEntry takes first.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoresDownloaded_t_k_iCallback_get")]
  public static extern int LeaderboardScoresDownloaded_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoresDownloaded_t_m_hSteamLeaderboard_set")]
  public static extern void LeaderboardScoresDownloaded_t_m_hSteamLeaderboard_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoresDownloaded_t_m_hSteamLeaderboard_get")]
  public static extern ulong LeaderboardScoresDownloaded_t_m_hSteamLeaderboard_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoresDownloaded_t_m_hSteamLeaderboardEntries_set")]
  public static extern void LeaderboardScoresDownloaded_t_m_hSteamLeaderboardEntries_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoresDownloaded_t_m_hSteamLeaderboardEntries_get")]
  public static extern ulong LeaderboardScoresDownloaded_t_m_hSteamLeaderboardEntries_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoresDownloaded_t_m_cEntryCount_set")]
  public static extern void LeaderboardScoresDownloaded_t_m_cEntryCount_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoresDownloaded_t_m_cEntryCount_get")]
  public static extern int LeaderboardScoresDownloaded_t_m_cEntryCount_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LeaderboardScoresDownloaded_t")]
  public static extern IntPtr new_LeaderboardScoresDownloaded_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LeaderboardScoresDownloaded_t")]
  public static extern void delete_LeaderboardScoresDownloaded_t(HandleRef jarg1);

  /// <summary>
  /// LeaderboardScoreUploaded_t holds two rank ints. The difference between previous and new, for
  /// instance 15 - 12 = 3, counts the places between them, and the two byte flags are compared with
  /// zero.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_k_iCallback_get")]
  public static extern int LeaderboardScoreUploaded_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_bSuccess_set")]
  public static extern void LeaderboardScoreUploaded_t_m_bSuccess_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_bSuccess_get")]
  public static extern byte LeaderboardScoreUploaded_t_m_bSuccess_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_hSteamLeaderboard_set")]
  public static extern void LeaderboardScoreUploaded_t_m_hSteamLeaderboard_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_hSteamLeaderboard_get")]
  public static extern ulong LeaderboardScoreUploaded_t_m_hSteamLeaderboard_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_nScore_set")]
  public static extern void LeaderboardScoreUploaded_t_m_nScore_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_nScore_get")]
  public static extern int LeaderboardScoreUploaded_t_m_nScore_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_bScoreChanged_set")]
  public static extern void LeaderboardScoreUploaded_t_m_bScoreChanged_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_bScoreChanged_get")]
  public static extern byte LeaderboardScoreUploaded_t_m_bScoreChanged_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_nGlobalRankNew_set")]
  public static extern void LeaderboardScoreUploaded_t_m_nGlobalRankNew_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_nGlobalRankNew_get")]
  public static extern int LeaderboardScoreUploaded_t_m_nGlobalRankNew_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_nGlobalRankPrevious_set")]
  public static extern void LeaderboardScoreUploaded_t_m_nGlobalRankPrevious_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LeaderboardScoreUploaded_t_m_nGlobalRankPrevious_get")]
  public static extern int LeaderboardScoreUploaded_t_m_nGlobalRankPrevious_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LeaderboardScoreUploaded_t")]
  public static extern IntPtr new_LeaderboardScoreUploaded_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LeaderboardScoreUploaded_t")]
  public static extern void delete_LeaderboardScoreUploaded_t(HandleRef jarg1);

  /// <summary>
  /// The success flag is a byte and the player count an int; only a nonzero flag marks the count as
  /// a reported value.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_NumberOfCurrentPlayers_t_k_iCallback_get")]
  public static extern int NumberOfCurrentPlayers_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_NumberOfCurrentPlayers_t_m_bSuccess_set")]
  public static extern void NumberOfCurrentPlayers_t_m_bSuccess_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_NumberOfCurrentPlayers_t_m_bSuccess_get")]
  public static extern byte NumberOfCurrentPlayers_t_m_bSuccess_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_NumberOfCurrentPlayers_t_m_cPlayers_set")]
  public static extern void NumberOfCurrentPlayers_t_m_cPlayers_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_NumberOfCurrentPlayers_t_m_cPlayers_get")]
  public static extern int NumberOfCurrentPlayers_t_m_cPlayers_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_NumberOfCurrentPlayers_t")]
  public static extern IntPtr new_NumberOfCurrentPlayers_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_NumberOfCurrentPlayers_t")]
  public static extern void delete_NumberOfCurrentPlayers_t(HandleRef jarg1);

  /// <summary>
  /// The only field is a CSteamID object, so reading it gives a raw pointer that is wrapped before
  /// being passed to the CSteamID entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsUnloaded_t_k_iCallback_get")]
  public static extern int UserStatsUnloaded_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsUnloaded_t_m_steamIDUser_set")]
  public static extern void UserStatsUnloaded_t_m_steamIDUser_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserStatsUnloaded_t_m_steamIDUser_get")]
  public static extern IntPtr UserStatsUnloaded_t_m_steamIDUser_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_UserStatsUnloaded_t")]
  public static extern IntPtr new_UserStatsUnloaded_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_UserStatsUnloaded_t")]
  public static extern void delete_UserStatsUnloaded_t(HandleRef jarg1);

  /// <summary>
  /// Unlike UserStatsReceived_t, whose game id is a ulong, this struct holds its game id as a
  /// CGameID object. It is set from a HandleRef and read back as an IntPtr.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_k_iCallback_get")]
  public static extern int UserAchievementIconFetched_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_m_nGameID_set")]
  public static extern void UserAchievementIconFetched_t_m_nGameID_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_m_nGameID_get")]
  public static extern IntPtr UserAchievementIconFetched_t_m_nGameID_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_m_rgchAchievementName_set")]
  public static extern void UserAchievementIconFetched_t_m_rgchAchievementName_set(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_m_rgchAchievementName_get")]
  public static extern string UserAchievementIconFetched_t_m_rgchAchievementName_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_m_bAchieved_set")]
  public static extern void UserAchievementIconFetched_t_m_bAchieved_set(HandleRef jarg1, bool jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_m_bAchieved_get")]
  public static extern bool UserAchievementIconFetched_t_m_bAchieved_get(HandleRef jarg1);

  /// <summary>
  /// The icon int has the type that ISteamUtils_GetImageSize and ISteamUtils_GetImageRGBA take, so
  /// it can be passed on to read the picture.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_m_nIconHandle_set")]
  public static extern void UserAchievementIconFetched_t_m_nIconHandle_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserAchievementIconFetched_t_m_nIconHandle_get")]
  public static extern int UserAchievementIconFetched_t_m_nIconHandle_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_UserAchievementIconFetched_t")]
  public static extern IntPtr new_UserAchievementIconFetched_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_UserAchievementIconFetched_t")]
  public static extern void delete_UserAchievementIconFetched_t(HandleRef jarg1);

  /// <summary>
  /// The ISteamApps predicates take only the interface and return a 4-byte bool; each check is a
  /// separate native call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamApps_BIsSubscribed")]
  public static extern bool ISteamApps_BIsSubscribed(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamApps_BIsLowViolence")]
  public static extern bool ISteamApps_BIsLowViolence(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamApps_BIsCybercafe")]
  public static extern bool ISteamApps_BIsCybercafe(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamApps_BIsVACBanned")]
  public static extern bool ISteamApps_BIsVACBanned(HandleRef jarg1);

  /// <summary>
  /// Both language readers return a new managed copy of native text. The format of the
  /// available-languages string is not defined here, so code splitting it has to know that format
  /// from elsewhere.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamApps_GetCurrentGameLanguage")]
  public static extern string ISteamApps_GetCurrentGameLanguage(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamApps_GetAvailableGameLanguages")]
  public static extern string ISteamApps_GetAvailableGameLanguages(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamApps_BIsSubscribedApp")]
  public static extern bool ISteamApps_BIsSubscribedApp(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The uint argument has the same type as DlcInstalled_t m_nAppID, so a value from that callback
  /// can be checked here directly.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamApps_BIsDlcInstalled")]
  public static extern bool ISteamApps_BIsDlcInstalled(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamApps")]
  public static extern void delete_ISteamApps(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMAPPS_INTERFACE_VERSION_get")]
  public static extern string STEAMAPPS_INTERFACE_VERSION_get();

  /// <summary>
  /// DlcInstalled_t carries just a uint app id next to its id reader and lifetime entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_DlcInstalled_t_k_iCallback_get")]
  public static extern int DlcInstalled_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_DlcInstalled_t_m_nAppID_set")]
  public static extern void DlcInstalled_t_m_nAppID_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_DlcInstalled_t_m_nAppID_get")]
  public static extern uint DlcInstalled_t_m_nAppID_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_DlcInstalled_t")]
  public static extern IntPtr new_DlcInstalled_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_DlcInstalled_t")]
  public static extern void delete_DlcInstalled_t(HandleRef jarg1);

  /// <summary>
  /// P2PSessionState_t stores its flags and error code as bytes; each is compared with zero or cast
  /// explicitly.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_bConnectionActive_set")]
  public static extern void P2PSessionState_t_m_bConnectionActive_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_bConnectionActive_get")]
  public static extern byte P2PSessionState_t_m_bConnectionActive_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_bConnecting_set")]
  public static extern void P2PSessionState_t_m_bConnecting_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_bConnecting_get")]
  public static extern byte P2PSessionState_t_m_bConnecting_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_eP2PSessionError_set")]
  public static extern void P2PSessionState_t_m_eP2PSessionError_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_eP2PSessionError_get")]
  public static extern byte P2PSessionState_t_m_eP2PSessionError_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_bUsingRelay_set")]
  public static extern void P2PSessionState_t_m_bUsingRelay_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_bUsingRelay_get")]
  public static extern byte P2PSessionState_t_m_bUsingRelay_get(HandleRef jarg1);

  /// <summary>
  /// The queued byte and packet counts are ints; they are read one by one, so the two values can
  /// come from different moments.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_nBytesQueuedForSend_set")]
  public static extern void P2PSessionState_t_m_nBytesQueuedForSend_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_nBytesQueuedForSend_get")]
  public static extern int P2PSessionState_t_m_nBytesQueuedForSend_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_nPacketsQueuedForSend_set")]
  public static extern void P2PSessionState_t_m_nPacketsQueuedForSend_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_nPacketsQueuedForSend_get")]
  public static extern int P2PSessionState_t_m_nPacketsQueuedForSend_get(HandleRef jarg1);

  /// <summary>
  /// The remote address is a uint and the port a ushort, in the same address-and-port form used by
  /// ClientGameServerDeny_t and FriendGameInfo_t.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_nRemoteIP_set")]
  public static extern void P2PSessionState_t_m_nRemoteIP_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_nRemoteIP_get")]
  public static extern uint P2PSessionState_t_m_nRemoteIP_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_nRemotePort_set")]
  public static extern void P2PSessionState_t_m_nRemotePort_set(HandleRef jarg1, ushort jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionState_t_m_nRemotePort_get")]
  public static extern ushort P2PSessionState_t_m_nRemotePort_get(HandleRef jarg1);

  /// <summary>
  /// A struct from here serves as the HandleRef output of ISteamNetworking_GetP2PSessionState and
  /// is freed with delete_P2PSessionState_t when no longer needed.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_P2PSessionState_t")]
  public static extern IntPtr new_P2PSessionState_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_P2PSessionState_t")]
  public static extern void delete_P2PSessionState_t(HandleRef jarg1);

  /// <summary>
  /// The data pointer and its uint length are separate arguments. With a 64-byte buffer from
  /// Marshal.AllocHGlobal(64), the length passed is 64 and the buffer is freed after the call; an
  /// int selector follows.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_SendP2PPacket")]
  public static extern bool ISteamNetworking_SendP2PPacket(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, int jarg5);

  /// <summary>
  /// The output is a HandleRef to native storage, so a managed uint local cannot be passed; memory
  /// allocated for it is read back with Marshal.ReadInt32 and then freed.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_IsP2PPacketAvailable")]
  public static extern bool ISteamNetworking_IsP2PPacketAvailable(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The buffer comes first, with its uint capacity, followed by two HandleRef outputs. A caller
  /// can size the buffer from the value IsP2PPacketAvailable reported before making this call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_ReadP2PPacket")]
  public static extern bool ISteamNetworking_ReadP2PPacket(HandleRef jarg1, HandleRef jarg2, uint jarg3, HandleRef jarg4, HandleRef jarg5);

  /// <summary>
  /// Accept and Close take only the remote CSteamID and return a 4-byte bool, so one wrapped id
  /// object can serve both.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_AcceptP2PSessionWithUser")]
  public static extern bool ISteamNetworking_AcceptP2PSessionWithUser(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_CloseP2PSessionWithUser")]
  public static extern bool ISteamNetworking_CloseP2PSessionWithUser(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The third HandleRef can point to a struct from new_P2PSessionState_t, whose fields are then
  /// read through the P2PSessionState_t accessors.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_GetP2PSessionState")]
  public static extern bool ISteamNetworking_GetP2PSessionState(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Socket handles are uint with no wrapper. DestroyListenSocket, which also takes a uint, is the
  /// entry that releases handles from this call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_CreateListenSocket")]
  public static extern uint ISteamNetworking_CreateListenSocket(HandleRef jarg1, int jarg2, uint jarg3, ushort jarg4, bool jarg5);

  /// <summary>
  /// The remote peer goes in as a CSteamID HandleRef, followed by two ints and a bool; the result
  /// is a socket uint.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_CreateP2PConnectionSocket")]
  public static extern uint ISteamNetworking_CreateP2PConnectionSocket(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, bool jarg5);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_CreateConnectionSocket")]
  public static extern uint ISteamNetworking_CreateConnectionSocket(HandleRef jarg1, uint jarg2, ushort jarg3, int jarg4);

  /// <summary>
  /// Sockets and listen sockets are destroyed through separate entries, although both handles are
  /// uint. The types do not catch a handle passed to the wrong one.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_DestroySocket")]
  public static extern bool ISteamNetworking_DestroySocket(HandleRef jarg1, uint jarg2, bool jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_DestroyListenSocket")]
  public static extern bool ISteamNetworking_DestroyListenSocket(HandleRef jarg1, uint jarg2, bool jarg3);

  /// <summary>
  /// The socket uint, a data pointer, its uint length and a bool are passed in that order, and the
  /// data memory has to stay valid for the call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_SendDataOnSocket")]
  public static extern bool ISteamNetworking_SendDataOnSocket(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, bool jarg5);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_IsDataAvailableOnSocket")]
  public static extern bool ISteamNetworking_IsDataAvailableOnSocket(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  /// <summary>
  /// Retrieving needs a buffer and its uint capacity plus a HandleRef output. As with P2P packets,
  /// a size query on the same socket can be made first.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_RetrieveDataFromSocket")]
  public static extern bool ISteamNetworking_RetrieveDataFromSocket(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

  /// <summary>
  /// The non-socket versions take a listen socket uint and add a HandleRef output after the size,
  /// so they need one more native storage area than the socket versions.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_IsDataAvailable")]
  public static extern bool ISteamNetworking_IsDataAvailable(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_RetrieveData")]
  public static extern bool ISteamNetworking_RetrieveData(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// Four HandleRef outputs follow the socket uint, and each needs separate native storage that
  /// stays valid for the call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_GetSocketInfo")]
  public static extern bool ISteamNetworking_GetSocketInfo(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_GetListenSocketInfo")]
  public static extern bool ISteamNetworking_GetListenSocketInfo(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// Both readers return int from a socket uint; they do not change the socket.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_GetSocketConnectionType")]
  public static extern int ISteamNetworking_GetSocketConnectionType(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamNetworking_GetMaxPacketSize")]
  public static extern int ISteamNetworking_GetMaxPacketSize(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamNetworking")]
  public static extern void delete_ISteamNetworking(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMNETWORKING_INTERFACE_VERSION_get")]
  public static extern string STEAMNETWORKING_INTERFACE_VERSION_get();

  /// <summary>
  /// P2PSessionRequest_t carries only the remote CSteamID, which can be wrapped and passed to
  /// ISteamNetworking_AcceptP2PSessionWithUser.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionRequest_t_k_iCallback_get")]
  public static extern int P2PSessionRequest_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionRequest_t_m_steamIDRemote_set")]
  public static extern void P2PSessionRequest_t_m_steamIDRemote_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionRequest_t_m_steamIDRemote_get")]
  public static extern IntPtr P2PSessionRequest_t_m_steamIDRemote_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_P2PSessionRequest_t")]
  public static extern IntPtr new_P2PSessionRequest_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_P2PSessionRequest_t")]
  public static extern void delete_P2PSessionRequest_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionConnectFail_t_k_iCallback_get")]
  public static extern int P2PSessionConnectFail_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionConnectFail_t_m_steamIDRemote_set")]
  public static extern void P2PSessionConnectFail_t_m_steamIDRemote_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionConnectFail_t_m_steamIDRemote_get")]
  public static extern IntPtr P2PSessionConnectFail_t_m_steamIDRemote_get(HandleRef jarg1);

  /// <summary>
  /// The session error is a byte, the same type as P2PSessionState_t m_eP2PSessionError, so the two
  /// can be compared directly.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionConnectFail_t_m_eP2PSessionError_set")]
  public static extern void P2PSessionConnectFail_t_m_eP2PSessionError_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_P2PSessionConnectFail_t_m_eP2PSessionError_get")]
  public static extern byte P2PSessionConnectFail_t_m_eP2PSessionError_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_P2PSessionConnectFail_t")]
  public static extern IntPtr new_P2PSessionConnectFail_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_P2PSessionConnectFail_t")]
  public static extern void delete_P2PSessionConnectFail_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_k_iCallback_get")]
  public static extern int SocketStatusCallback_t_k_iCallback_get();

  /// <summary>
  /// The two socket fields are uint, the same type as the handles from CreateListenSocket and the
  /// connection entries, so a status update can be matched against stored handles.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_m_hSocket_set")]
  public static extern void SocketStatusCallback_t_m_hSocket_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_m_hSocket_get")]
  public static extern uint SocketStatusCallback_t_m_hSocket_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_m_hListenSocket_set")]
  public static extern void SocketStatusCallback_t_m_hListenSocket_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_m_hListenSocket_get")]
  public static extern uint SocketStatusCallback_t_m_hListenSocket_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_m_steamIDRemote_set")]
  public static extern void SocketStatusCallback_t_m_steamIDRemote_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_m_steamIDRemote_get")]
  public static extern IntPtr SocketStatusCallback_t_m_steamIDRemote_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_m_eSNetSocketState_set")]
  public static extern void SocketStatusCallback_t_m_eSNetSocketState_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SocketStatusCallback_t_m_eSNetSocketState_get")]
  public static extern int SocketStatusCallback_t_m_eSNetSocketState_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_SocketStatusCallback_t")]
  public static extern IntPtr new_SocketStatusCallback_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_SocketStatusCallback_t")]
  public static extern void delete_SocketStatusCallback_t(HandleRef jarg1);

  /// <summary>
  /// The file name is an ANSI string copy, followed by a data pointer and its int length. For 1024
  /// bytes, the buffer from Marshal.AllocHGlobal(1024) is passed with 1024 and freed after the
  /// call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamRemoteStorage_FileWrite")]
  public static extern bool ISteamRemoteStorage_FileWrite(HandleRef jarg1, string jarg2, HandleRef jarg3, int jarg4);

  /// <summary>
  /// The int from GetFileSize can size the FileRead buffer. With 1024, a 1024-byte allocation is
  /// passed as the HandleRef and 1024 as the following int, and the int that comes back is read as
  /// the count FileRead reports.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamRemoteStorage_GetFileSize")]
  public static extern int ISteamRemoteStorage_GetFileSize(HandleRef jarg1, string jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamRemoteStorage_FileRead")]
  public static extern int ISteamRemoteStorage_FileRead(HandleRef jarg1, string jarg2, HandleRef jarg3, int jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamRemoteStorage_FileExists")]
  public static extern bool ISteamRemoteStorage_FileExists(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The count and the index follow the usual pattern: with 5 files, indexes 0 to 4 are valid, and
  /// each call returns the name as a new managed string while the size goes into the HandleRef
  /// storage.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamRemoteStorage_GetFileCount")]
  public static extern int ISteamRemoteStorage_GetFileCount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamRemoteStorage_GetFileNameAndSize")]
  public static extern string ISteamRemoteStorage_GetFileNameAndSize(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Both outputs are HandleRefs pointing at native storage that the caller allocates and reads
  /// back.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamRemoteStorage_GetQuota")]
  public static extern bool ISteamRemoteStorage_GetQuota(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamRemoteStorage")]
  public static extern void delete_ISteamRemoteStorage(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMREMOTESTORAGE_INTERFACE_VERSION_get")]
  public static extern string STEAMREMOTESTORAGE_INTERFACE_VERSION_get();

  /// <summary>
  /// An int length limit for lobby keys, read at run time, applying to the key strings of
  /// GetLobbyData, SetLobbyData and the other lobby data entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_nMaxLobbyKeyLength_get")]
  public static extern int k_nMaxLobbyKeyLength_get();

  /// <summary>
  /// With a count of 3, indexes 0 to 2 are valid for GetFavoriteGame, which writes six HandleRef
  /// outputs, each needing its own storage.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetFavoriteGameCount")]
  public static extern int ISteamMatchmaking_GetFavoriteGameCount(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetFavoriteGame")]
  public static extern bool ISteamMatchmaking_GetFavoriteGame(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7, HandleRef jarg8);

  /// <summary>
  /// The six values are uint, uint, ushort, ushort, uint, uint. RemoveFavoriteGame takes the first
  /// five in the same order, so one stored set of values serves both.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_AddFavoriteGame")]
  public static extern int ISteamMatchmaking_AddFavoriteGame(HandleRef jarg1, uint jarg2, uint jarg3, ushort jarg4, ushort jarg5, uint jarg6, uint jarg7);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_RemoveFavoriteGame")]
  public static extern bool ISteamMatchmaking_RemoveFavoriteGame(HandleRef jarg1, uint jarg2, uint jarg3, ushort jarg4, ushort jarg5, uint jarg6);

  /// <summary>
  /// Neither the filter entries nor RequestLobbyList carries a request id, so they can only be tied
  /// together by native state, which makes the order of these calls significant. The ulong result
  /// has the same type as the other asynchronous results.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_RequestLobbyList")]
  public static extern ulong ISteamMatchmaking_RequestLobbyList(HandleRef jarg1);

  /// <summary>
  /// The string filter takes two ANSI strings and an int. The numerical filter replaces the second
  /// string with an int, and the near-value filter drops the last int.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_AddRequestLobbyListStringFilter")]
  public static extern void ISteamMatchmaking_AddRequestLobbyListStringFilter(HandleRef jarg1, string jarg2, string jarg3, int jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_AddRequestLobbyListNumericalFilter")]
  public static extern void ISteamMatchmaking_AddRequestLobbyListNumericalFilter(HandleRef jarg1, string jarg2, int jarg3, int jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_AddRequestLobbyListNearValueFilter")]
  public static extern void ISteamMatchmaking_AddRequestLobbyListNearValueFilter(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// The remaining filters each take a single int. Nothing on the managed side checks its range.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_AddRequestLobbyListFilterSlotsAvailable")]
  public static extern void ISteamMatchmaking_AddRequestLobbyListFilterSlotsAvailable(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_AddRequestLobbyListDistanceFilter")]
  public static extern void ISteamMatchmaking_AddRequestLobbyListDistanceFilter(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_AddRequestLobbyListResultCountFilter")]
  public static extern void ISteamMatchmaking_AddRequestLobbyListResultCountFilter(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The int index goes with LobbyMatchList_t m_nLobbiesMatching, which is a uint, so looping up to
  /// it needs a cast; each call returns a raw CSteamID pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyByIndex")]
  public static extern IntPtr ISteamMatchmaking_GetLobbyByIndex(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The ulong result has the same type as the other asynchronous results, and LobbyCreated_t
  /// m_ulSteamIDLobby carries the new lobby id as ulong.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_CreateLobby")]
  public static extern ulong ISteamMatchmaking_CreateLobby(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The lobby goes in as a CSteamID HandleRef. A ulong id from a callback is turned into one with
  /// new_CSteamID__SWIG_3 before this call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_JoinLobby")]
  public static extern ulong ISteamMatchmaking_JoinLobby(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_LeaveLobby")]
  public static extern void ISteamMatchmaking_LeaveLobby(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_InviteUserToLobby")]
  public static extern bool ISteamMatchmaking_InviteUserToLobby(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The member count and index follow the usual pattern for a single lobby. Each index call
  /// returns a raw CSteamID pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetNumLobbyMembers")]
  public static extern int ISteamMatchmaking_GetNumLobbyMembers(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyMemberByIndex")]
  public static extern IntPtr ISteamMatchmaking_GetLobbyMemberByIndex(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Key and value are ANSI copies made for the call, and GetLobbyData returns a new managed string
  /// or null for a null native pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyData")]
  public static extern string ISteamMatchmaking_GetLobbyData(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_SetLobbyData")]
  public static extern bool ISteamMatchmaking_SetLobbyData(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyDataCount")]
  public static extern int ISteamMatchmaking_GetLobbyDataCount(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Two StringBuilder buffers each come with an int. Each builder has to be created with enough
  /// Capacity beforehand, because the marshaler sizes the native buffer from that Capacity.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyDataByIndex")]
  public static extern bool ISteamMatchmaking_GetLobbyDataByIndex(HandleRef jarg1, HandleRef jarg2, int jarg3, System.Text.StringBuilder jarg4, int jarg5, System.Text.StringBuilder jarg6, int jarg7);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_DeleteLobbyData")]
  public static extern bool ISteamMatchmaking_DeleteLobbyData(HandleRef jarg1, HandleRef jarg2, string jarg3);

  /// <summary>
  /// The get form takes both the lobby and a member id, while the set form takes only the lobby, so
  /// a set call cannot name another member.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyMemberData")]
  public static extern string ISteamMatchmaking_GetLobbyMemberData(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_SetLobbyMemberData")]
  public static extern void ISteamMatchmaking_SetLobbyMemberData(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4);

  /// <summary>
  /// The message goes in as a data pointer and its int length; for a 16-byte payload, 16 bytes of
  /// native memory are allocated, passed with 16, and freed after the call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_SendLobbyChatMsg")]
  public static extern bool ISteamMatchmaking_SendLobbyChatMsg(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  /// <summary>
  /// After the lobby come an int index, a HandleRef for the user, the data buffer with its int size
  /// and a HandleRef for the entry type, so the caller prepares three native areas before calling.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyChatEntry")]
  public static extern int ISteamMatchmaking_GetLobbyChatEntry(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6, HandleRef jarg7);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_RequestLobbyData")]
  public static extern bool ISteamMatchmaking_RequestLobbyData(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Set takes a uint and ushort pair plus a CSteamID, while Get writes its three values into
  /// HandleRef outputs, so reading them back needs native storage for each.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_SetLobbyGameServer")]
  public static extern void ISteamMatchmaking_SetLobbyGameServer(HandleRef jarg1, HandleRef jarg2, uint jarg3, ushort jarg4, HandleRef jarg5);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyGameServer")]
  public static extern bool ISteamMatchmaking_GetLobbyGameServer(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  /// <summary>
  /// The member limit is an int in both directions; the setter returns a 4-byte bool.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_SetLobbyMemberLimit")]
  public static extern bool ISteamMatchmaking_SetLobbyMemberLimit(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyMemberLimit")]
  public static extern int ISteamMatchmaking_GetLobbyMemberLimit(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The type is passed as int, joinability as a 4-byte bool, and ownership as a CSteamID
  /// HandleRef; GetLobbyOwner returns a raw CSteamID pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_SetLobbyType")]
  public static extern bool ISteamMatchmaking_SetLobbyType(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_SetLobbyJoinable")]
  public static extern bool ISteamMatchmaking_SetLobbyJoinable(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_GetLobbyOwner")]
  public static extern IntPtr ISteamMatchmaking_GetLobbyOwner(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmaking_SetLobbyOwner")]
  public static extern bool ISteamMatchmaking_SetLobbyOwner(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Releases the matchmaking interface; raw CSteamID pointers from its index and owner readers are
  /// released separately.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamMatchmaking")]
  public static extern void delete_ISteamMatchmaking(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMMATCHMAKING_INTERFACE_VERSION_get")]
  public static extern string STEAMMATCHMAKING_INTERFACE_VERSION_get();

  /// <summary>
  /// These entries invoke methods on a native response object from managed code. The HandleRef
  /// after the object is a raw request pointer, followed by an int server index.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServerListResponse_ServerResponded")]
  public static extern void ISteamMatchmakingServerListResponse_ServerResponded(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServerListResponse_ServerFailedToRespond")]
  public static extern void ISteamMatchmakingServerListResponse_ServerFailedToRespond(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// RefreshComplete takes two HandleRefs after the response object and no index.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServerListResponse_RefreshComplete")]
  public static extern void ISteamMatchmakingServerListResponse_RefreshComplete(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamMatchmakingServerListResponse")]
  public static extern void delete_ISteamMatchmakingServerListResponse(HandleRef jarg1);

  /// <summary>
  /// The ping response has two entries: one that takes a server HandleRef and one that takes only
  /// the object.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingPingResponse_ServerResponded")]
  public static extern void ISteamMatchmakingPingResponse_ServerResponded(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingPingResponse_ServerFailedToRespond")]
  public static extern void ISteamMatchmakingPingResponse_ServerFailedToRespond(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamMatchmakingPingResponse")]
  public static extern void delete_ISteamMatchmakingPingResponse(HandleRef jarg1);

  /// <summary>
  /// A player entry carries a name string, an int and a float. The string is an ANSI copy that
  /// lives only for the call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingPlayersResponse_AddPlayerToList")]
  public static extern void ISteamMatchmakingPlayersResponse_AddPlayerToList(HandleRef jarg1, string jarg2, int jarg3, float jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingPlayersResponse_PlayersFailedToRespond")]
  public static extern void ISteamMatchmakingPlayersResponse_PlayersFailedToRespond(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingPlayersResponse_PlayersRefreshComplete")]
  public static extern void ISteamMatchmakingPlayersResponse_PlayersRefreshComplete(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamMatchmakingPlayersResponse")]
  public static extern void delete_ISteamMatchmakingPlayersResponse(HandleRef jarg1);

  /// <summary>
  /// Rules arrive as two ANSI strings copied for the call; the failure and completion entries take
  /// only the object.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingRulesResponse_RulesResponded")]
  public static extern void ISteamMatchmakingRulesResponse_RulesResponded(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingRulesResponse_RulesFailedToRespond")]
  public static extern void ISteamMatchmakingRulesResponse_RulesFailedToRespond(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingRulesResponse_RulesRefreshComplete")]
  public static extern void ISteamMatchmakingRulesResponse_RulesRefreshComplete(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamMatchmakingRulesResponse")]
  public static extern void delete_ISteamMatchmakingRulesResponse(HandleRef jarg1);

  /// <summary>
  /// The int invalid value has the type that PingServer, PlayerDetails and ServerRules return and
  /// CancelServerQuery takes, so a result can be checked against it before use.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_HSERVERQUERY_INVALID_get")]
  public static extern int HSERVERQUERY_INVALID_get();

  /// <summary>
  /// The request readers return a raw pointer. ReleaseRequest and the other query entries take it
  /// back as a HandleRef, so it has to be wrapped for every later call and released once.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_RequestInternetServerList")]
  public static extern IntPtr ISteamMatchmakingServers_RequestInternetServerList(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

  /// <summary>
  /// The LAN request takes only a uint and a response HandleRef, without the filter pointer and
  /// count that the other four request entries take.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_RequestLANServerList")]
  public static extern IntPtr ISteamMatchmakingServers_RequestLANServerList(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_RequestFriendsServerList")]
  public static extern IntPtr ISteamMatchmakingServers_RequestFriendsServerList(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_RequestFavoritesServerList")]
  public static extern IntPtr ISteamMatchmakingServers_RequestFavoritesServerList(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_RequestHistoryServerList")]
  public static extern IntPtr ISteamMatchmakingServers_RequestHistoryServerList(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_RequestSpectatorServerList")]
  public static extern IntPtr ISteamMatchmakingServers_RequestSpectatorServerList(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_ReleaseRequest")]
  public static extern void ISteamMatchmakingServers_ReleaseRequest(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// A server at an int index within a request comes back as a raw pointer, and GetServerCount on
  /// the same request gives the int bound: with 8 servers, indexes 0 to 7.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_GetServerDetails")]
  public static extern IntPtr ISteamMatchmakingServers_GetServerDetails(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Cancel, refresh and the refreshing check each take the request as a HandleRef.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_CancelQuery")]
  public static extern void ISteamMatchmakingServers_CancelQuery(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_RefreshQuery")]
  public static extern void ISteamMatchmakingServers_RefreshQuery(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_IsRefreshing")]
  public static extern bool ISteamMatchmakingServers_IsRefreshing(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_GetServerCount")]
  public static extern int ISteamMatchmakingServers_GetServerCount(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_RefreshServer")]
  public static extern void ISteamMatchmakingServers_RefreshServer(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Each of the three direct queries takes a uint address, a ushort port and a response HandleRef,
  /// and returns an int of the same type that CancelServerQuery takes.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_PingServer")]
  public static extern int ISteamMatchmakingServers_PingServer(HandleRef jarg1, uint jarg2, ushort jarg3, HandleRef jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_PlayerDetails")]
  public static extern int ISteamMatchmakingServers_PlayerDetails(HandleRef jarg1, uint jarg2, ushort jarg3, HandleRef jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_ServerRules")]
  public static extern int ISteamMatchmakingServers_ServerRules(HandleRef jarg1, uint jarg2, ushort jarg3, HandleRef jarg4);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamMatchmakingServers_CancelServerQuery")]
  public static extern void ISteamMatchmakingServers_CancelServerQuery(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Releases the server-query interface. Request pointers and int query values obtained through it
  /// have their own release and cancel entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamMatchmakingServers")]
  public static extern void delete_ISteamMatchmakingServers(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMMATCHMAKINGSERVERS_INTERFACE_VERSION_get")]
  public static extern string STEAMMATCHMAKINGSERVERS_INTERFACE_VERSION_get();

  /// <summary>
  /// The three flag readers return uint, the same type as FavoritesListChanged_t m_nFlags, so a
  /// received value can be compared with them.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_k_unFavoriteFlagNone_get")]
  public static extern uint k_unFavoriteFlagNone_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_unFavoriteFlagFavorite_get")]
  public static extern uint k_unFavoriteFlagFavorite_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_k_unFavoriteFlagHistory_get")]
  public static extern uint k_unFavoriteFlagHistory_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_k_iCallback_get")]
  public static extern int FavoritesListChanged_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nIP_set")]
  public static extern void FavoritesListChanged_t_m_nIP_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nIP_get")]
  public static extern uint FavoritesListChanged_t_m_nIP_get(HandleRef jarg1);

  /// <summary>
  /// In FavoritesListChanged_t the ports travel as uint, unlike the ushort ports elsewhere, so a
  /// value from this struct needs an explicit cast before it can be passed to a ushort parameter.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nQueryPort_set")]
  public static extern void FavoritesListChanged_t_m_nQueryPort_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nQueryPort_get")]
  public static extern uint FavoritesListChanged_t_m_nQueryPort_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nConnPort_set")]
  public static extern void FavoritesListChanged_t_m_nConnPort_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nConnPort_get")]
  public static extern uint FavoritesListChanged_t_m_nConnPort_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nAppID_set")]
  public static extern void FavoritesListChanged_t_m_nAppID_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nAppID_get")]
  public static extern uint FavoritesListChanged_t_m_nAppID_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nFlags_set")]
  public static extern void FavoritesListChanged_t_m_nFlags_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_nFlags_get")]
  public static extern uint FavoritesListChanged_t_m_nFlags_get(HandleRef jarg1);

  /// <summary>
  /// The add flag is a 4-byte bool, so an added entry and a removed entry are told apart by this
  /// flag in otherwise identical structs.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_bAdd_set")]
  public static extern void FavoritesListChanged_t_m_bAdd_set(HandleRef jarg1, bool jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_FavoritesListChanged_t_m_bAdd_get")]
  public static extern bool FavoritesListChanged_t_m_bAdd_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_FavoritesListChanged_t")]
  public static extern IntPtr new_FavoritesListChanged_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_FavoritesListChanged_t")]
  public static extern void delete_FavoritesListChanged_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyInvite_t_k_iCallback_get")]
  public static extern int LobbyInvite_t_k_iCallback_get();

  /// <summary>
  /// LobbyInvite_t holds both user and lobby as ulong ids; new_CSteamID__SWIG_3 turns either one
  /// into an object for the HandleRef-taking entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyInvite_t_m_ulSteamIDUser_set")]
  public static extern void LobbyInvite_t_m_ulSteamIDUser_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyInvite_t_m_ulSteamIDUser_get")]
  public static extern ulong LobbyInvite_t_m_ulSteamIDUser_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyInvite_t_m_ulSteamIDLobby_set")]
  public static extern void LobbyInvite_t_m_ulSteamIDLobby_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyInvite_t_m_ulSteamIDLobby_get")]
  public static extern ulong LobbyInvite_t_m_ulSteamIDLobby_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyInvite_t")]
  public static extern IntPtr new_LobbyInvite_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyInvite_t")]
  public static extern void delete_LobbyInvite_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_k_iCallback_get")]
  public static extern int LobbyEnter_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_m_ulSteamIDLobby_set")]
  public static extern void LobbyEnter_t_m_ulSteamIDLobby_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_m_ulSteamIDLobby_get")]
  public static extern ulong LobbyEnter_t_m_ulSteamIDLobby_get(HandleRef jarg1);

  /// <summary>
  /// Chat permissions and the enter response are uint, the lock flag a 4-byte bool, and the lobby a
  /// ulong, so a single LobbyEnter_t mixes three value kinds.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_m_rgfChatPermissions_set")]
  public static extern void LobbyEnter_t_m_rgfChatPermissions_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_m_rgfChatPermissions_get")]
  public static extern uint LobbyEnter_t_m_rgfChatPermissions_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_m_bLocked_set")]
  public static extern void LobbyEnter_t_m_bLocked_set(HandleRef jarg1, bool jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_m_bLocked_get")]
  public static extern bool LobbyEnter_t_m_bLocked_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_m_EChatRoomEnterResponse_set")]
  public static extern void LobbyEnter_t_m_EChatRoomEnterResponse_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyEnter_t_m_EChatRoomEnterResponse_get")]
  public static extern uint LobbyEnter_t_m_EChatRoomEnterResponse_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyEnter_t")]
  public static extern IntPtr new_LobbyEnter_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyEnter_t")]
  public static extern void delete_LobbyEnter_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyDataUpdate_t_k_iCallback_get")]
  public static extern int LobbyDataUpdate_t_k_iCallback_get();

  /// <summary>
  /// LobbyDataUpdate_t names a lobby and a member as ulongs; each can be compared with the result
  /// of CSteamID_ConvertToUint64 on a stored id.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyDataUpdate_t_m_ulSteamIDLobby_set")]
  public static extern void LobbyDataUpdate_t_m_ulSteamIDLobby_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyDataUpdate_t_m_ulSteamIDLobby_get")]
  public static extern ulong LobbyDataUpdate_t_m_ulSteamIDLobby_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyDataUpdate_t_m_ulSteamIDMember_set")]
  public static extern void LobbyDataUpdate_t_m_ulSteamIDMember_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyDataUpdate_t_m_ulSteamIDMember_get")]
  public static extern ulong LobbyDataUpdate_t_m_ulSteamIDMember_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyDataUpdate_t")]
  public static extern IntPtr new_LobbyDataUpdate_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyDataUpdate_t")]
  public static extern void delete_LobbyDataUpdate_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_k_iCallback_get")]
  public static extern int LobbyChatUpdate_t_k_iCallback_get();

  /// <summary>
  /// The three ulong ids in LobbyChatUpdate_t have the same type, so assigning one to the wrong
  /// field compiles.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_m_ulSteamIDLobby_set")]
  public static extern void LobbyChatUpdate_t_m_ulSteamIDLobby_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_m_ulSteamIDLobby_get")]
  public static extern ulong LobbyChatUpdate_t_m_ulSteamIDLobby_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_m_ulSteamIDUserChanged_set")]
  public static extern void LobbyChatUpdate_t_m_ulSteamIDUserChanged_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_m_ulSteamIDUserChanged_get")]
  public static extern ulong LobbyChatUpdate_t_m_ulSteamIDUserChanged_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_m_ulSteamIDMakingChange_set")]
  public static extern void LobbyChatUpdate_t_m_ulSteamIDMakingChange_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_m_ulSteamIDMakingChange_get")]
  public static extern ulong LobbyChatUpdate_t_m_ulSteamIDMakingChange_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_m_rgfChatMemberStateChange_set")]
  public static extern void LobbyChatUpdate_t_m_rgfChatMemberStateChange_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatUpdate_t_m_rgfChatMemberStateChange_get")]
  public static extern uint LobbyChatUpdate_t_m_rgfChatMemberStateChange_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyChatUpdate_t")]
  public static extern IntPtr new_LobbyChatUpdate_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyChatUpdate_t")]
  public static extern void delete_LobbyChatUpdate_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_k_iCallback_get")]
  public static extern int LobbyChatMsg_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_m_ulSteamIDLobby_set")]
  public static extern void LobbyChatMsg_t_m_ulSteamIDLobby_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_m_ulSteamIDLobby_get")]
  public static extern ulong LobbyChatMsg_t_m_ulSteamIDLobby_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_m_ulSteamIDUser_set")]
  public static extern void LobbyChatMsg_t_m_ulSteamIDUser_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_m_ulSteamIDUser_get")]
  public static extern ulong LobbyChatMsg_t_m_ulSteamIDUser_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_m_eChatEntryType_set")]
  public static extern void LobbyChatMsg_t_m_eChatEntryType_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_m_eChatEntryType_get")]
  public static extern byte LobbyChatMsg_t_m_eChatEntryType_get(HandleRef jarg1);

  /// <summary>
  /// m_iChatID is a uint, while GetLobbyChatEntry takes an int after the lobby. Passing the id
  /// across needs an explicit cast, which maps values above 2147483647 to negatives.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_m_iChatID_set")]
  public static extern void LobbyChatMsg_t_m_iChatID_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyChatMsg_t_m_iChatID_get")]
  public static extern uint LobbyChatMsg_t_m_iChatID_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyChatMsg_t")]
  public static extern IntPtr new_LobbyChatMsg_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyChatMsg_t")]
  public static extern void delete_LobbyChatMsg_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_k_iCallback_get")]
  public static extern int LobbyGameCreated_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_m_ulSteamIDLobby_set")]
  public static extern void LobbyGameCreated_t_m_ulSteamIDLobby_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_m_ulSteamIDLobby_get")]
  public static extern ulong LobbyGameCreated_t_m_ulSteamIDLobby_get(HandleRef jarg1);

  /// <summary>
  /// LobbyGameCreated_t gives the server both as a ulong id and as a uint and ushort address pair,
  /// so either form can be used to reach it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_m_ulSteamIDGameServer_set")]
  public static extern void LobbyGameCreated_t_m_ulSteamIDGameServer_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_m_ulSteamIDGameServer_get")]
  public static extern ulong LobbyGameCreated_t_m_ulSteamIDGameServer_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_m_unIP_set")]
  public static extern void LobbyGameCreated_t_m_unIP_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_m_unIP_get")]
  public static extern uint LobbyGameCreated_t_m_unIP_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_m_usPort_set")]
  public static extern void LobbyGameCreated_t_m_usPort_set(HandleRef jarg1, ushort jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyGameCreated_t_m_usPort_get")]
  public static extern ushort LobbyGameCreated_t_m_usPort_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyGameCreated_t")]
  public static extern IntPtr new_LobbyGameCreated_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyGameCreated_t")]
  public static extern void delete_LobbyGameCreated_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyMatchList_t_k_iCallback_get")]
  public static extern int LobbyMatchList_t_k_iCallback_get();

  /// <summary>
  /// The matching count is a uint, while GetLobbyByIndex takes an int. A count of 3 gives indexes 0
  /// to 2 after the cast.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyMatchList_t_m_nLobbiesMatching_set")]
  public static extern void LobbyMatchList_t_m_nLobbiesMatching_set(HandleRef jarg1, uint jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyMatchList_t_m_nLobbiesMatching_get")]
  public static extern uint LobbyMatchList_t_m_nLobbiesMatching_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyMatchList_t")]
  public static extern IntPtr new_LobbyMatchList_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyMatchList_t")]
  public static extern void delete_LobbyMatchList_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyKicked_t_k_iCallback_get")]
  public static extern int LobbyKicked_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyKicked_t_m_ulSteamIDLobby_set")]
  public static extern void LobbyKicked_t_m_ulSteamIDLobby_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyKicked_t_m_ulSteamIDLobby_get")]
  public static extern ulong LobbyKicked_t_m_ulSteamIDLobby_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyKicked_t_m_ulSteamIDAdmin_set")]
  public static extern void LobbyKicked_t_m_ulSteamIDAdmin_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyKicked_t_m_ulSteamIDAdmin_get")]
  public static extern ulong LobbyKicked_t_m_ulSteamIDAdmin_get(HandleRef jarg1);

  /// <summary>
  /// The disconnect flag is a byte and is compared with zero. The lobby and admin ids are ulongs.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyKicked_t_m_bKickedDueToDisconnect_set")]
  public static extern void LobbyKicked_t_m_bKickedDueToDisconnect_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyKicked_t_m_bKickedDueToDisconnect_get")]
  public static extern byte LobbyKicked_t_m_bKickedDueToDisconnect_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyKicked_t")]
  public static extern IntPtr new_LobbyKicked_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyKicked_t")]
  public static extern void delete_LobbyKicked_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyCreated_t_k_iCallback_get")]
  public static extern int LobbyCreated_t_k_iCallback_get();

  /// <summary>
  /// LobbyCreated_t pairs an int result with the ulong lobby id. The id is meaningful only together
  /// with the result read from the same struct.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyCreated_t_m_eResult_set")]
  public static extern void LobbyCreated_t_m_eResult_set(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyCreated_t_m_eResult_get")]
  public static extern int LobbyCreated_t_m_eResult_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyCreated_t_m_ulSteamIDLobby_set")]
  public static extern void LobbyCreated_t_m_ulSteamIDLobby_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LobbyCreated_t_m_ulSteamIDLobby_get")]
  public static extern ulong LobbyCreated_t_m_ulSteamIDLobby_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LobbyCreated_t")]
  public static extern IntPtr new_LobbyCreated_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LobbyCreated_t")]
  public static extern void delete_LobbyCreated_t(HandleRef jarg1);

  /// <summary>
  /// Seconds come back as uint, up to 4294967295, about 136 years. TimeSpan.FromSeconds takes a
  /// double, to which uint converts implicitly.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetSecondsSinceAppActive")]
  public static extern uint ISteamUtils_GetSecondsSinceAppActive(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetSecondsSinceComputerActive")]
  public static extern uint ISteamUtils_GetSecondsSinceComputerActive(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetConnectedUniverse")]
  public static extern int ISteamUtils_GetConnectedUniverse(HandleRef jarg1);

  /// <summary>
  /// The time is a uint. If it is read as Unix seconds, DateTimeOffset.FromUnixTimeSeconds takes a
  /// long, to which uint converts implicitly.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetServerRealTime")]
  public static extern uint ISteamUtils_GetServerRealTime(HandleRef jarg1);

  /// <summary>
  /// The country text is copied into a new managed string, or is null for a null native pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetIPCountry")]
  public static extern string ISteamUtils_GetIPCountry(HandleRef jarg1);

  /// <summary>
  /// The two out uints come back as values, and together they size the buffer for GetImageRGBA; the
  /// int image argument is the same kind of value returned by ISteamFriends_GetFriendAvatar and
  /// ISteamUserStats_GetAchievementIcon.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetImageSize")]
  public static extern bool ISteamUtils_GetImageSize(HandleRef jarg1, int jarg2, out uint jarg3, out uint jarg4);

  /// <summary>
  /// The caller allocates the byte array, and Out makes the bytes written natively visible
  /// afterwards. RGBA data takes four bytes per pixel, so an image reported as 32 by 32 needs
  /// 32*32*4 = 4096 bytes.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetImageRGBA")]
  public static extern bool ISteamUtils_GetImageRGBA(HandleRef jarg1, int jarg2, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] jarg3, int jarg4);

  /// <summary>
  /// Both outputs are HandleRefs to native storage allocated by the caller before the call and read
  /// back afterwards.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetCSERIPPort")]
  public static extern bool ISteamUtils_GetCSERIPPort(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Battery power is a byte, 0 to 255, and LowBatteryPower_t reports its minutes in the same byte
  /// type.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetCurrentBatteryPower")]
  public static extern byte ISteamUtils_GetCurrentBatteryPower(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetAppID")]
  public static extern uint ISteamUtils_GetAppID(HandleRef jarg1);

  /// <summary>
  /// The position is passed as int; a C# enum value needs an explicit cast, and nothing here checks
  /// its range.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_SetOverlayNotificationPosition")]
  public static extern void ISteamUtils_SetOverlayNotificationPosition(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The ulong is a value returned by one of the asynchronous requests, such as RequestLobbyList or
  /// RequestUserStats. The HandleRef is native storage for a second output.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_IsAPICallCompleted")]
  public static extern bool ISteamUtils_IsAPICallCompleted(HandleRef jarg1, ulong jarg2, HandleRef jarg3);

  /// <summary>
  /// The failure reason is returned as int for the same ulong that IsAPICallCompleted was given.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetAPICallFailureReason")]
  public static extern int ISteamUtils_GetAPICallFailureReason(HandleRef jarg1, ulong jarg2);

  /// <summary>
  /// After the ulong come a buffer pointer, two ints and a HandleRef output. The buffer and the
  /// last HandleRef have to stay valid for the call, and CCallbackBase_GetCallbackSizeBytes returns
  /// a value of the same int type as the size argument.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetAPICallResult")]
  public static extern bool ISteamUtils_GetAPICallResult(HandleRef jarg1, ulong jarg2, HandleRef jarg3, int jarg4, int jarg5, HandleRef jarg6);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_RunFrame")]
  public static extern void ISteamUtils_RunFrame(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_GetIPCCallCount")]
  public static extern uint ISteamUtils_GetIPCCallCount(HandleRef jarg1);

  /// <summary>
  /// As with the client hook, this takes a raw function pointer; a delegate behind it has to stay
  /// referenced for as long as native code may call it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_SetWarningMessageHook")]
  public static extern void ISteamUtils_SetWarningMessageHook(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Both overlay predicates take only the interface and return a 4-byte bool, one native call
  /// each.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_IsOverlayEnabled")]
  public static extern bool ISteamUtils_IsOverlayEnabled(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_ISteamUtils_BOverlayNeedsPresent")]
  public static extern bool ISteamUtils_BOverlayNeedsPresent(HandleRef jarg1);

  /// <summary>
  /// Releases the utils interface through its HandleRef. Buffers passed to its entries are not
  /// released by this call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_ISteamUtils")]
  public static extern void delete_ISteamUtils(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_STEAMUTILS_INTERFACE_VERSION_get")]
  public static extern string STEAMUTILS_INTERFACE_VERSION_get();

  /// <summary>
  /// IPCountry_t has no fields, so its id reader and lifetime entries make up its whole surface.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_IPCountry_t_k_iCallback_get")]
  public static extern int IPCountry_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_new_IPCountry_t")]
  public static extern IntPtr new_IPCountry_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_IPCountry_t")]
  public static extern void delete_IPCountry_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_LowBatteryPower_t_k_iCallback_get")]
  public static extern int LowBatteryPower_t_k_iCallback_get();

  /// <summary>
  /// Minutes left fit in a byte, 0 to 255, so a larger value cannot be stored and has to be cast
  /// down explicitly by the caller.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_LowBatteryPower_t_m_nMinutesBatteryLeft_set")]
  public static extern void LowBatteryPower_t_m_nMinutesBatteryLeft_set(HandleRef jarg1, byte jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_LowBatteryPower_t_m_nMinutesBatteryLeft_get")]
  public static extern byte LowBatteryPower_t_m_nMinutesBatteryLeft_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_LowBatteryPower_t")]
  public static extern IntPtr new_LowBatteryPower_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_LowBatteryPower_t")]
  public static extern void delete_LowBatteryPower_t(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPICallCompleted_t_k_iCallback_get")]
  public static extern int SteamAPICallCompleted_t_k_iCallback_get();

  /// <summary>
  /// m_hAsyncCall is a ulong of the same type returned by the asynchronous requests, so comparing
  /// it with a stored request value shows which request completed.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPICallCompleted_t_m_hAsyncCall_set")]
  public static extern void SteamAPICallCompleted_t_m_hAsyncCall_set(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPICallCompleted_t_m_hAsyncCall_get")]
  public static extern ulong SteamAPICallCompleted_t_m_hAsyncCall_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_new_SteamAPICallCompleted_t")]
  public static extern IntPtr new_SteamAPICallCompleted_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_SteamAPICallCompleted_t")]
  public static extern void delete_SteamAPICallCompleted_t(HandleRef jarg1);

  /// <summary>
  /// SteamShutdown_t, like IPCountry_t, exposes only an id and lifetime entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamShutdown_t_k_iCallback_get")]
  public static extern int SteamShutdown_t_k_iCallback_get();

  [DllImport("steam_wrap", EntryPoint="CSharp_new_SteamShutdown_t")]
  public static extern IntPtr new_SteamShutdown_t();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_SteamShutdown_t")]
  public static extern void delete_SteamShutdown_t(HandleRef jarg1);

  /// <summary>
  /// Takes no handle. Interface IntPtrs obtained earlier are not touched by the managed side, so
  /// wrappers around them keep their non-zero values after this call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_Shutdown")]
  public static extern void SteamAPI_Shutdown();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_IsSteamRunning")]
  public static extern bool SteamAPI_IsSteamRunning();

  /// <summary>
  /// Takes a uint app id of the same type read by k_uAppIdInvalid_get and ISteamUtils_GetAppID, and
  /// returns a 4-byte bool.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_RestartAppIfNecessary")]
  public static extern bool SteamAPI_RestartAppIfNecessary(uint jarg1);

  /// <summary>
  /// Two uints around a HandleRef. The pointer has to stay valid for the call, and
  /// SetMiniDumpComment's text is an ANSI copy that lives only for the call.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_WriteMiniDump")]
  public static extern void SteamAPI_WriteMiniDump(uint jarg1, HandleRef jarg2, uint jarg3);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_SetMiniDumpComment")]
  public static extern void SteamAPI_SetMiniDumpComment(string jarg1);

  /// <summary>
  /// The global accessors take nothing and return a raw interface pointer. An IntPtr.Zero result is
  /// a null pointer that should not be wrapped and passed to the interface's entries.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamClient")]
  public static extern IntPtr SteamClient();

  /// <summary>
  /// Returns a 4-byte bool and takes no arguments; the result is not kept anywhere on the managed
  /// side.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_Init")]
  public static extern bool SteamAPI_Init();

  /// <summary>
  /// Each accessor from here to SteamRemoteStorage returns the pointer that the matching ISteam
  /// entries take as their first HandleRef, once it is wrapped.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamUser")]
  public static extern IntPtr SteamUser();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamFriends")]
  public static extern IntPtr SteamFriends();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamUtils")]
  public static extern IntPtr SteamUtils();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamMatchmaking")]
  public static extern IntPtr SteamMatchmaking();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamUserStats")]
  public static extern IntPtr SteamUserStats();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamApps")]
  public static extern IntPtr SteamApps();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamNetworking")]
  public static extern IntPtr SteamNetworking();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamMatchmakingServers")]
  public static extern IntPtr SteamMatchmakingServers();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamRemoteStorage")]
  public static extern IntPtr SteamRemoteStorage();

  /// <summary>
  /// Takes no arguments; the callbacks dispatched during it run inside this call, on the thread
  /// that makes it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_RunCallbacks")]
  public static extern void SteamAPI_RunCallbacks();

  /// <summary>
  /// Registration takes a callback object as a HandleRef and an int id of the same type as the
  /// k_iCallback_get readers. Unregistering takes only the object, so one object identifies one
  /// registration.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_RegisterCallback")]
  public static extern void SteamAPI_RegisterCallback(HandleRef jarg1, int jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_UnregisterCallback")]
  public static extern void SteamAPI_UnregisterCallback(HandleRef jarg1);

  /// <summary>
  /// Register and unregister call results take the same HandleRef and ulong pair, so both calls
  /// need the ulong kept from the request that produced it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_RegisterCallResult")]
  public static extern void SteamAPI_RegisterCallResult(HandleRef jarg1, ulong jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_UnregisterCallResult")]
  public static extern void SteamAPI_UnregisterCallResult(HandleRef jarg1, ulong jarg2);

  /// <summary>
  /// The two Run forms take the callback object and a payload pointer. The longer form adds a bool
  /// and a ulong, of the same type as the asynchronous request values.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CCallbackBase_Run__SWIG_0")]
  public static extern void CCallbackBase_Run__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_CCallbackBase_Run__SWIG_1")]
  public static extern void CCallbackBase_Run__SWIG_1(HandleRef jarg1, HandleRef jarg2, bool jarg3, ulong jarg4);

  /// <summary>
  /// Both readers return int: the id has the type of the k_iCallback_get values, and the size has
  /// the type of GetAPICallResult's size argument.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_CCallbackBase_GetICallback")]
  public static extern int CCallbackBase_GetICallback(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CCallbackBase_GetCallbackSizeBytes")]
  public static extern int CCallbackBase_GetCallbackSizeBytes(HandleRef jarg1);

  /// <summary>
  /// Frees a callback object through its HandleRef. An object still registered through
  /// SteamAPI_RegisterCallback has to be unregistered first, or native code may be left holding a
  /// freed pointer.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_delete_CCallbackBase")]
  public static extern void delete_CCallbackBase(HandleRef jarg1);

  /// <summary>
  /// The int has the type returned by SteamAPI_GetHSteamPipe and GetHSteamPipe. The bool goes in as
  /// a 4-byte value.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_Steam_RunCallbacks")]
  public static extern void Steam_RunCallbacks(int jarg1, bool jarg2);

  /// <summary>
  /// Takes a single HandleRef pointer and returns nothing, so its effect is observable only through
  /// later native calls.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_Steam_RegisterInterfaceFuncs")]
  public static extern void Steam_RegisterInterfaceFuncs(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_Steam_GetHSteamUserCurrent")]
  public static extern int Steam_GetHSteamUserCurrent();

  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_GetSteamInstallPath")]
  public static extern string SteamAPI_GetSteamInstallPath();

  /// <summary>
  /// SteamAPI_GetHSteamPipe and GetHSteamPipe are separate exports with the same shape, each
  /// returning an int pipe handle.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_GetHSteamPipe")]
  public static extern int SteamAPI_GetHSteamPipe();

  /// <summary>
  /// The bool is passed as a 4-byte value, with no matching getter in this class.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_SteamAPI_SetTryCatchCallbacks")]
  public static extern void SteamAPI_SetTryCatchCallbacks(bool jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_GetHSteamPipe")]
  public static extern int GetHSteamPipe();

  [DllImport("steam_wrap", EntryPoint="CSharp_GetHSteamUser")]
  public static extern int GetHSteamUser();

  /// <summary>
  /// CallbackAdapter has a create entry, a delete entry and a connect entry that takes only the
  /// object, so nothing managed is handed to native code when it connects.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_CallbackAdapter")]
  public static extern IntPtr new_CallbackAdapter();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_CallbackAdapter")]
  public static extern void delete_CallbackAdapter(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_CallbackAdapter_director_connect")]
  public static extern void CallbackAdapter_director_connect(HandleRef jarg1);

  /// <summary>
  /// A UserCallbackAdapter pointer is freed with delete_UserCallbackAdapter.
  /// UserCallbackAdapterUpcast converts its raw pointer without any HandleRef.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_new_UserCallbackAdapter")]
  public static extern IntPtr new_UserCallbackAdapter();

  [DllImport("steam_wrap", EntryPoint="CSharp_delete_UserCallbackAdapter")]
  public static extern void delete_UserCallbackAdapter(HandleRef jarg1);

  /// <summary>
  /// Each of the four member callbacks has a set and get pair; set takes a HandleRef, get returns a
  /// raw pointer with no ownership attached.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_m_CallbackPersonaStateChange_set")]
  public static extern void UserCallbackAdapter_m_CallbackPersonaStateChange_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_m_CallbackPersonaStateChange_get")]
  public static extern IntPtr UserCallbackAdapter_m_CallbackPersonaStateChange_get(HandleRef jarg1);

  /// <summary>
  /// Each callback kind has two entries, one with a Base suffix and one without. Both take the
  /// adapter and the callback struct as HandleRefs and are separate native functions.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_OnPersonaStateChangeBase")]
  public static extern void UserCallbackAdapter_OnPersonaStateChangeBase(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_OnPersonaStateChange")]
  public static extern void UserCallbackAdapter_OnPersonaStateChange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The overlay member follows the same set, get, Base and plain pattern as the persona member,
  /// with a GameOverlayActivated_t as the struct.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_m_CallbackGameOverlayActivated_set")]
  public static extern void UserCallbackAdapter_m_CallbackGameOverlayActivated_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_m_CallbackGameOverlayActivated_get")]
  public static extern IntPtr UserCallbackAdapter_m_CallbackGameOverlayActivated_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_OnGameOverlayActivatedBase")]
  public static extern void UserCallbackAdapter_OnGameOverlayActivatedBase(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_OnGameOverlayActivated")]
  public static extern void UserCallbackAdapter_OnGameOverlayActivated(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The server-change member repeats the pattern with a GameServerChangeRequested_t as the struct
  /// argument.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_m_CallbackGameServerChangeRequested_set")]
  public static extern void UserCallbackAdapter_m_CallbackGameServerChangeRequested_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_m_CallbackGameServerChangeRequested_get")]
  public static extern IntPtr UserCallbackAdapter_m_CallbackGameServerChangeRequested_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_OnGameServerChangeRequestedBase")]
  public static extern void UserCallbackAdapter_OnGameServerChangeRequestedBase(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_OnGameServerChangeRequested")]
  public static extern void UserCallbackAdapter_OnGameServerChangeRequested(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The lobby-join member is the fourth and last member callback; its struct argument is a
  /// GameLobbyJoinRequested_t.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_m_CallbackGameLobbyJoinRequested_set")]
  public static extern void UserCallbackAdapter_m_CallbackGameLobbyJoinRequested_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_m_CallbackGameLobbyJoinRequested_get")]
  public static extern IntPtr UserCallbackAdapter_m_CallbackGameLobbyJoinRequested_get(HandleRef jarg1);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_OnGameLobbyJoinRequestedBase")]
  public static extern void UserCallbackAdapter_OnGameLobbyJoinRequestedBase(HandleRef jarg1, HandleRef jarg2);

  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_OnGameLobbyJoinRequested")]
  public static extern void UserCallbackAdapter_OnGameLobbyJoinRequested(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Four delegates are passed, matching the four On and OnBase pairs above. The marshaler keeps
  /// delegates alive only for the call, so each one has to stay referenced from managed code for as
  /// long as native code may call through it.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapter_director_connect")]
  public static extern void UserCallbackAdapter_director_connect(HandleRef jarg1, UserCallbackAdapter.SwigDelegateUserCallbackAdapter_0 delegate0, UserCallbackAdapter.SwigDelegateUserCallbackAdapter_1 delegate1, UserCallbackAdapter.SwigDelegateUserCallbackAdapter_2 delegate2, UserCallbackAdapter.SwigDelegateUserCallbackAdapter_3 delegate3);

  /// <summary>
  /// Takes and returns a raw IntPtr with no HandleRef, so the object behind the pointer has to be
  /// kept alive by the caller for as long as the result is used.
  /// </summary>
  [DllImport("steam_wrap", EntryPoint="CSharp_UserCallbackAdapterUpcast")]
  public static extern IntPtr UserCallbackAdapterUpcast(IntPtr objectRef);
}
