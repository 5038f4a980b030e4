/*
 * Exposes native Steam utility, leaderboard and lobby structures to C# by holding native pointers
 * in HandleRef fields and forwarding every method and property access to static functions on
 * steam_wrapPINVOKE. ISteamUtils forwards queries such as times, image data and asynchronous call
 * status, passing its own pointer first on each call. Each result class either allocates its own
 * native struct through its parameterless constructor or is handed to native code through getCPtr.
 * Properties keep no managed copy, so every get and set crosses into native memory. Every result
 * class except LeaderboardEntry_t reads a k_iCallback id from native code once, when the type is
 * first initialized.
 */
using System;
using System.Runtime.InteropServices;

public partial class ISteamUtils : IDisposable {
  /// <summary>
  /// Native pointer passed as the first argument to every steam_wrapPINVOKE call in this class.
  /// Because it is a HandleRef, the wrapper object stays reachable until each native call returns,
  /// so it cannot be finalized in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived classes can see it; nothing in this class sets or reads it directly.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// A null wrapper maps to a HandleRef holding IntPtr.Zero instead of throwing, so native
  /// functions receive a null pointer. Otherwise the object's own handle is returned unchanged.
  /// </summary>
  internal static HandleRef getCPtr(ISteamUtils obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes finalization into Dispose, so a wrapper that is never disposed explicitly still reaches
  /// Dispose when the garbage collector collects it, on the finalizer thread.
  /// </summary>
  ~ISteamUtils() {
    Dispose();
  }

  /// <summary>
  /// The native uint count is returned as is, with no conversion or caching; each call asks native
  /// code again.
  /// </summary>
  public virtual uint GetSecondsSinceAppActive() {
    uint ret = steam_wrapPINVOKE.ISteamUtils_GetSecondsSinceAppActive(swigCPtr);
    return ret;
  }

  public virtual uint GetSecondsSinceComputerActive() {
    uint ret = steam_wrapPINVOKE.ISteamUtils_GetSecondsSinceComputerActive(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The int from native code is cast to EUniverse. C# enum casts do no range check, so a value
  /// with no named member comes back as an unnamed EUniverse value rather than an error.
  /// </summary>
  public virtual EUniverse GetConnectedUniverse() {
    EUniverse ret = (EUniverse)steam_wrapPINVOKE.ISteamUtils_GetConnectedUniverse(swigCPtr);
    return ret;
  }

  public virtual uint GetServerRealTime() {
    uint ret = steam_wrapPINVOKE.ISteamUtils_GetServerRealTime(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned string is produced by the marshaling in steam_wrapPINVOKE; this method adds no
  /// null or empty handling of its own.
  /// </summary>
  public virtual string GetIPCountry() {
    string ret = steam_wrapPINVOKE.ISteamUtils_GetIPCountry(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Width and height come back through out parameters, so the caller needs no preallocated
  /// storage. The bool result says whether the native call succeeded; callers should check it
  /// before trusting the sizes.
  /// </summary>
  public virtual bool GetImageSize(int iImage, out uint pnWidth, out uint pnHeight) {
    bool ret = steam_wrapPINVOKE.ISteamUtils_GetImageSize(swigCPtr, iImage, out pnWidth, out pnHeight);
    return ret;
  }

  /// <summary>
  /// pubDest and nDestBufferSize are forwarded separately, and this method does not compare them.
  /// With four bytes per RGBA pixel, an image that GetImageSize reports as 32 by 32 needs a
  /// 4096-byte array and nDestBufferSize of 4096.
  /// </summary>
  public virtual bool GetImageRGBA(int iImage, byte[] pubDest, int nDestBufferSize) {
    bool ret = steam_wrapPINVOKE.ISteamUtils_GetImageRGBA(swigCPtr, iImage, pubDest, nDestBufferSize);
    return ret;
  }

  /// <summary>
  /// The IP and port arguments are opaque pointer wrappers, not C# values. Each is converted with
  /// its own getCPtr, so passing null sends a zero pointer to native code.
  /// </summary>
  public virtual bool GetCSERIPPort(SWIGTYPE_p_unsigned_int unIP, SWIGTYPE_p_unsigned_short usPort) {
    bool ret = steam_wrapPINVOKE.ISteamUtils_GetCSERIPPort(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(unIP), SWIGTYPE_p_unsigned_short.getCPtr(usPort));
    return ret;
  }

  /// <summary>
  /// Battery power comes back as a single byte, so any reported value falls in 0 to 255.
  /// </summary>
  public virtual byte GetCurrentBatteryPower() {
    byte ret = steam_wrapPINVOKE.ISteamUtils_GetCurrentBatteryPower(swigCPtr);
    return ret;
  }

  public virtual uint GetAppID() {
    uint ret = steam_wrapPINVOKE.ISteamUtils_GetAppID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call. Any int-valued ENotificationPosition, named or
  /// not, is forwarded unchanged.
  /// </summary>
  public virtual void SetOverlayNotificationPosition(ENotificationPosition eNotificationPosition) {
    steam_wrapPINVOKE.ISteamUtils_SetOverlayNotificationPosition(swigCPtr, (int)eNotificationPosition);
  }

  /// <summary>
  /// hSteamAPICall is the 64-bit call handle. pbFailed is a pointer wrapper rather than an out
  /// bool, so it must wrap native storage; null becomes a zero pointer through getCPtr.
  /// </summary>
  public virtual bool IsAPICallCompleted(ulong hSteamAPICall, SWIGTYPE_p_bool pbFailed) {
    bool ret = steam_wrapPINVOKE.ISteamUtils_IsAPICallCompleted(swigCPtr, hSteamAPICall, SWIGTYPE_p_bool.getCPtr(pbFailed));
    return ret;
  }

  /// <summary>
  /// Like GetConnectedUniverse, the native int is cast straight to ESteamAPICallFailure with no
  /// validation.
  /// </summary>
  public virtual ESteamAPICallFailure GetAPICallFailureReason(ulong hSteamAPICall) {
    ESteamAPICallFailure ret = (ESteamAPICallFailure)steam_wrapPINVOKE.ISteamUtils_GetAPICallFailureReason(swigCPtr, hSteamAPICall);
    return ret;
  }

  /// <summary>
  /// pCallback is a raw native buffer of cubCallback bytes. iCallbackExpected is an int, the same
  /// type as the k_iCallback fields of the result classes below. The bool result and pbFailed come
  /// from native code unchanged.
  /// </summary>
  public virtual bool GetAPICallResult(ulong hSteamAPICall, SWIGTYPE_p_void pCallback, int cubCallback, int iCallbackExpected, SWIGTYPE_p_bool pbFailed) {
    bool ret = steam_wrapPINVOKE.ISteamUtils_GetAPICallResult(swigCPtr, hSteamAPICall, SWIGTYPE_p_void.getCPtr(pCallback), cubCallback, iCallbackExpected, SWIGTYPE_p_bool.getCPtr(pbFailed));
    return ret;
  }

  /// <summary>
  /// Takes no arguments and returns nothing; any effect happens entirely on the native side.
  /// </summary>
  public virtual void RunFrame() {
    steam_wrapPINVOKE.ISteamUtils_RunFrame(swigCPtr);
  }

  public virtual uint GetIPCCallCount() {
    uint ret = steam_wrapPINVOKE.ISteamUtils_GetIPCCallCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The only method in this class that checks for a pending exception after the native call. An
  /// error raised while the native side handled the call is stored and then rethrown here as a
  /// managed exception.
  /// </summary>
  public virtual void SetWarningMessageHook(SWIGTYPE_p_SteamAPIWarningMessageHook_t pFunction) {
    steam_wrapPINVOKE.ISteamUtils_SetWarningMessageHook(swigCPtr, SWIGTYPE_p_SteamAPIWarningMessageHook_t.getCPtr(pFunction));
    if (steam_wrapPINVOKE.SWIGPendingException.Pending) throw steam_wrapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsOverlayEnabled() {
    bool ret = steam_wrapPINVOKE.ISteamUtils_IsOverlayEnabled(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native bool directly. Nothing here caches it, so callers that check it every frame
  /// make one native call each time.
  /// </summary>
  public virtual bool BOverlayNeedsPresent() {
    bool ret = steam_wrapPINVOKE.ISteamUtils_BOverlayNeedsPresent(swigCPtr);
    return ret;
  }
}
public partial class LeaderboardEntry_t : IDisposable {
  /// <summary>
  /// Same pattern as ISteamUtils: the native struct pointer is passed to every accessor below.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Allocates a fresh native struct and passes true as the second argument of the two-argument
  /// constructor chain.
  /// </summary>
  public LeaderboardEntry_t() : this(steam_wrapPINVOKE.new_LeaderboardEntry_t(), true) {
  }

  internal static HandleRef getCPtr(LeaderboardEntry_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LeaderboardEntry_t() {
    Dispose();
  }

  /// <summary>
  /// Setter passes the CSteamID's native handle. A null value becomes a zero pointer through
  /// CSteamID.getCPtr rather than throwing here.
  /// </summary>
  public CSteamID m_steamIDUser {
    set {
      steam_wrapPINVOKE.LeaderboardEntry_t_m_steamIDUser_set(swigCPtr, CSteamID.getCPtr(value));
    } 
    get {
      IntPtr cPtr = steam_wrapPINVOKE.LeaderboardEntry_t_m_steamIDUser_get(swigCPtr);
      // A zero pointer gives null. Otherwise a new CSteamID is built around the pointer with false
      // as its second argument, unlike the true passed when this class allocates itself. Each read
      // makes a new wrapper, so two reads are not reference-equal.
      CSteamID ret = (cPtr == IntPtr.Zero) ? null : new CSteamID(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Plain int field read and written directly in native memory; setting it does not change any
  /// other field.
  /// </summary>
  public int m_nGlobalRank {
    set {
      steam_wrapPINVOKE.LeaderboardEntry_t_m_nGlobalRank_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.LeaderboardEntry_t_m_nGlobalRank_get(swigCPtr);
      return ret;
    } 
  }

  public int m_nScore {
    set {
      steam_wrapPINVOKE.LeaderboardEntry_t_m_nScore_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.LeaderboardEntry_t_m_nScore_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// An int forwarded unchanged; this wrapper does not check it against any other field or buffer.
  /// </summary>
  public int m_cDetails {
    set {
      steam_wrapPINVOKE.LeaderboardEntry_t_m_cDetails_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.LeaderboardEntry_t_m_cDetails_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LeaderboardFindResult_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LeaderboardFindResult_t() : this(steam_wrapPINVOKE.new_LeaderboardFindResult_t(), true) {
  }

  /// <summary>
  /// Read from native code once, during static initialization of the type. Touching this class
  /// therefore requires the native library to be loadable at that moment.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.LeaderboardFindResult_t_k_iCallback_get();

  internal static HandleRef getCPtr(LeaderboardFindResult_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LeaderboardFindResult_t() {
    Dispose();
  }

  public ulong m_hSteamLeaderboard {
    set {
      steam_wrapPINVOKE.LeaderboardFindResult_t_m_hSteamLeaderboard_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LeaderboardFindResult_t_m_hSteamLeaderboard_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Exposed as a byte rather than a bool, so callers test it against zero. Any nonzero value
  /// counts as set.
  /// </summary>
  public byte m_bLeaderboardFound {
    set {
      steam_wrapPINVOKE.LeaderboardFindResult_t_m_bLeaderboardFound_set(swigCPtr, value);
    } 
    get {
      byte ret = steam_wrapPINVOKE.LeaderboardFindResult_t_m_bLeaderboardFound_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LeaderboardScoreUploaded_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LeaderboardScoreUploaded_t() : this(steam_wrapPINVOKE.new_LeaderboardScoreUploaded_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LeaderboardScoreUploaded_t_k_iCallback_get();

  internal static HandleRef getCPtr(LeaderboardScoreUploaded_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LeaderboardScoreUploaded_t() {
    Dispose();
  }

  /// <summary>
  /// Byte flag like m_bLeaderboardFound: compare with zero rather than casting to bool.
  /// </summary>
  public byte m_bSuccess {
    set {
      steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_bSuccess_set(swigCPtr, value);
    } 
    get {
      byte ret = steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_bSuccess_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The 64-bit leaderboard handle, read straight from the native struct.
  /// </summary>
  public ulong m_hSteamLeaderboard {
    set {
      steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_hSteamLeaderboard_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_hSteamLeaderboard_get(swigCPtr);
      return ret;
    } 
  }

  public int m_nScore {
    set {
      steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_nScore_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_nScore_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A second byte flag with the same zero and nonzero convention.
  /// </summary>
  public byte m_bScoreChanged {
    set {
      steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_bScoreChanged_set(swigCPtr, value);
    } 
    get {
      byte ret = steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_bScoreChanged_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// New and previous ranks are separate int fields. A caller finds the change by subtracting: new
  /// 5 and previous 8 gives 5 - 8 = -3, a move three places up.
  /// </summary>
  public int m_nGlobalRankNew {
    set {
      steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_nGlobalRankNew_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_nGlobalRankNew_get(swigCPtr);
      return ret;
    } 
  }

  public int m_nGlobalRankPrevious {
    set {
      steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_nGlobalRankPrevious_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.LeaderboardScoreUploaded_t_m_nGlobalRankPrevious_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LeaderboardScoresDownloaded_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LeaderboardScoresDownloaded_t() : this(steam_wrapPINVOKE.new_LeaderboardScoresDownloaded_t(), true) {
  }

  /// <summary>
  /// Per-type id, initialized in the same way as the other k_iCallback fields.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.LeaderboardScoresDownloaded_t_k_iCallback_get();

  internal static HandleRef getCPtr(LeaderboardScoresDownloaded_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LeaderboardScoresDownloaded_t() {
    Dispose();
  }

  public ulong m_hSteamLeaderboard {
    set {
      steam_wrapPINVOKE.LeaderboardScoresDownloaded_t_m_hSteamLeaderboard_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LeaderboardScoresDownloaded_t_m_hSteamLeaderboard_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Holds a second ulong handle alongside m_hSteamLeaderboard. The two are independent native
  /// fields, and setting one does not touch the other.
  /// </summary>
  public ulong m_hSteamLeaderboardEntries {
    set {
      steam_wrapPINVOKE.LeaderboardScoresDownloaded_t_m_hSteamLeaderboardEntries_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LeaderboardScoresDownloaded_t_m_hSteamLeaderboardEntries_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// An int count. This wrapper does not check that it is nonnegative.
  /// </summary>
  public int m_cEntryCount {
    set {
      steam_wrapPINVOKE.LeaderboardScoresDownloaded_t_m_cEntryCount_set(swigCPtr, value);
    } 
    get {
      int ret = steam_wrapPINVOKE.LeaderboardScoresDownloaded_t_m_cEntryCount_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyChatMsg_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyChatMsg_t() : this(steam_wrapPINVOKE.new_LobbyChatMsg_t(), true) {
  }

  /// <summary>
  /// Read once at type initialization, like every other k_iCallback in this file.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyChatMsg_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyChatMsg_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyChatMsg_t() {
    Dispose();
  }

  public ulong m_ulSteamIDLobby {
    set {
      steam_wrapPINVOKE.LobbyChatMsg_t_m_ulSteamIDLobby_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyChatMsg_t_m_ulSteamIDLobby_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_ulSteamIDUser {
    set {
      steam_wrapPINVOKE.LobbyChatMsg_t_m_ulSteamIDUser_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyChatMsg_t_m_ulSteamIDUser_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A byte, so whatever the native side stores is truncated to 0 to 255 on the native struct's
  /// terms; no enum conversion happens here.
  /// </summary>
  public byte m_eChatEntryType {
    set {
      steam_wrapPINVOKE.LobbyChatMsg_t_m_eChatEntryType_set(swigCPtr, value);
    } 
    get {
      byte ret = steam_wrapPINVOKE.LobbyChatMsg_t_m_eChatEntryType_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// uint identifier, passed through unchanged in both directions.
  /// </summary>
  public uint m_iChatID {
    set {
      steam_wrapPINVOKE.LobbyChatMsg_t_m_iChatID_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.LobbyChatMsg_t_m_iChatID_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyChatUpdate_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyChatUpdate_t() : this(steam_wrapPINVOKE.new_LobbyChatUpdate_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyChatUpdate_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyChatUpdate_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyChatUpdate_t() {
    Dispose();
  }

  public ulong m_ulSteamIDLobby {
    set {
      steam_wrapPINVOKE.LobbyChatUpdate_t_m_ulSteamIDLobby_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyChatUpdate_t_m_ulSteamIDLobby_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_ulSteamIDUserChanged {
    set {
      steam_wrapPINVOKE.LobbyChatUpdate_t_m_ulSteamIDUserChanged_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyChatUpdate_t_m_ulSteamIDUserChanged_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_ulSteamIDMakingChange {
    set {
      steam_wrapPINVOKE.LobbyChatUpdate_t_m_ulSteamIDMakingChange_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyChatUpdate_t_m_ulSteamIDMakingChange_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// uint passed through unchanged; any bit interpretation is left to callers.
  /// </summary>
  public uint m_rgfChatMemberStateChange {
    set {
      steam_wrapPINVOKE.LobbyChatUpdate_t_m_rgfChatMemberStateChange_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.LobbyChatUpdate_t_m_rgfChatMemberStateChange_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyCreated_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyCreated_t() : this(steam_wrapPINVOKE.new_LobbyCreated_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyCreated_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyCreated_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyCreated_t() {
    Dispose();
  }

  /// <summary>
  /// Unlike most fields here, this one is an enum. The setter casts it to int, and the getter casts
  /// the native int back without validation.
  /// </summary>
  public EResult m_eResult {
    set {
      steam_wrapPINVOKE.LobbyCreated_t_m_eResult_set(swigCPtr, (int)value);
    } 
    get {
      EResult ret = (EResult)steam_wrapPINVOKE.LobbyCreated_t_m_eResult_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_ulSteamIDLobby {
    set {
      steam_wrapPINVOKE.LobbyCreated_t_m_ulSteamIDLobby_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyCreated_t_m_ulSteamIDLobby_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyDataUpdate_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyDataUpdate_t() : this(steam_wrapPINVOKE.new_LobbyDataUpdate_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyDataUpdate_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyDataUpdate_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyDataUpdate_t() {
    Dispose();
  }

  public ulong m_ulSteamIDLobby {
    set {
      steam_wrapPINVOKE.LobbyDataUpdate_t_m_ulSteamIDLobby_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyDataUpdate_t_m_ulSteamIDLobby_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_ulSteamIDMember {
    set {
      steam_wrapPINVOKE.LobbyDataUpdate_t_m_ulSteamIDMember_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyDataUpdate_t_m_ulSteamIDMember_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyEnter_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyEnter_t() : this(steam_wrapPINVOKE.new_LobbyEnter_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyEnter_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyEnter_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyEnter_t() {
    Dispose();
  }

  public ulong m_ulSteamIDLobby {
    set {
      steam_wrapPINVOKE.LobbyEnter_t_m_ulSteamIDLobby_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyEnter_t_m_ulSteamIDLobby_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// uint passed through without interpretation.
  /// </summary>
  public uint m_rgfChatPermissions {
    set {
      steam_wrapPINVOKE.LobbyEnter_t_m_rgfChatPermissions_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.LobbyEnter_t_m_rgfChatPermissions_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Exposed as bool, unlike the byte flags elsewhere in this file, so the conversion happens in
  /// the marshaling layer.
  /// </summary>
  public bool m_bLocked {
    set {
      steam_wrapPINVOKE.LobbyEnter_t_m_bLocked_set(swigCPtr, value);
    } 
    get {
      bool ret = steam_wrapPINVOKE.LobbyEnter_t_m_bLocked_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Despite the leading E, this field is a raw uint, not a C# enum; no cast is applied either way.
  /// </summary>
  public uint m_EChatRoomEnterResponse {
    set {
      steam_wrapPINVOKE.LobbyEnter_t_m_EChatRoomEnterResponse_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.LobbyEnter_t_m_EChatRoomEnterResponse_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyGameCreated_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyGameCreated_t() : this(steam_wrapPINVOKE.new_LobbyGameCreated_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyGameCreated_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyGameCreated_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyGameCreated_t() {
    Dispose();
  }

  public ulong m_ulSteamIDLobby {
    set {
      steam_wrapPINVOKE.LobbyGameCreated_t_m_ulSteamIDLobby_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyGameCreated_t_m_ulSteamIDLobby_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_ulSteamIDGameServer {
    set {
      steam_wrapPINVOKE.LobbyGameCreated_t_m_ulSteamIDGameServer_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyGameCreated_t_m_ulSteamIDGameServer_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// IP and port are separate native fields, a uint and a ushort. The ushort limits the port to 0
  /// to 65535.
  /// </summary>
  public uint m_unIP {
    set {
      steam_wrapPINVOKE.LobbyGameCreated_t_m_unIP_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.LobbyGameCreated_t_m_unIP_get(swigCPtr);
      return ret;
    } 
  }

  public ushort m_usPort {
    set {
      steam_wrapPINVOKE.LobbyGameCreated_t_m_usPort_set(swigCPtr, value);
    } 
    get {
      ushort ret = steam_wrapPINVOKE.LobbyGameCreated_t_m_usPort_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyInvite_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyInvite_t() : this(steam_wrapPINVOKE.new_LobbyInvite_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyInvite_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyInvite_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyInvite_t() {
    Dispose();
  }

  /// <summary>
  /// A plain ulong identifier; no CSteamID wrapper is created, unlike
  /// LeaderboardEntry_t.m_steamIDUser.
  /// </summary>
  public ulong m_ulSteamIDUser {
    set {
      steam_wrapPINVOKE.LobbyInvite_t_m_ulSteamIDUser_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyInvite_t_m_ulSteamIDUser_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_ulSteamIDLobby {
    set {
      steam_wrapPINVOKE.LobbyInvite_t_m_ulSteamIDLobby_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyInvite_t_m_ulSteamIDLobby_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyKicked_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyKicked_t() : this(steam_wrapPINVOKE.new_LobbyKicked_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyKicked_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyKicked_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyKicked_t() {
    Dispose();
  }

  public ulong m_ulSteamIDLobby {
    set {
      steam_wrapPINVOKE.LobbyKicked_t_m_ulSteamIDLobby_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyKicked_t_m_ulSteamIDLobby_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_ulSteamIDAdmin {
    set {
      steam_wrapPINVOKE.LobbyKicked_t_m_ulSteamIDAdmin_set(swigCPtr, value);
    } 
    get {
      ulong ret = steam_wrapPINVOKE.LobbyKicked_t_m_ulSteamIDAdmin_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Byte flag: zero means unset and any nonzero value means set.
  /// </summary>
  public byte m_bKickedDueToDisconnect {
    set {
      steam_wrapPINVOKE.LobbyKicked_t_m_bKickedDueToDisconnect_set(swigCPtr, value);
    } 
    get {
      byte ret = steam_wrapPINVOKE.LobbyKicked_t_m_bKickedDueToDisconnect_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LobbyMatchList_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LobbyMatchList_t() : this(steam_wrapPINVOKE.new_LobbyMatchList_t(), true) {
  }

  public static readonly int k_iCallback = steam_wrapPINVOKE.LobbyMatchList_t_k_iCallback_get();

  internal static HandleRef getCPtr(LobbyMatchList_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LobbyMatchList_t() {
    Dispose();
  }

  /// <summary>
  /// An unsigned count, so it can be zero but never negative.
  /// </summary>
  public uint m_nLobbiesMatching {
    set {
      steam_wrapPINVOKE.LobbyMatchList_t_m_nLobbiesMatching_set(swigCPtr, value);
    } 
    get {
      uint ret = steam_wrapPINVOKE.LobbyMatchList_t_m_nLobbiesMatching_get(swigCPtr);
      return ret;
    } 
  }

}
public partial class LowBatteryPower_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LowBatteryPower_t() : this(steam_wrapPINVOKE.new_LowBatteryPower_t(), true) {
  }

  /// <summary>
  /// Read once at type initialization, so the first access to LowBatteryPower_t calls into native
  /// code.
  /// </summary>
  public static readonly int k_iCallback = steam_wrapPINVOKE.LowBatteryPower_t_k_iCallback_get();

  internal static HandleRef getCPtr(LowBatteryPower_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LowBatteryPower_t() {
    Dispose();
  }

  /// <summary>
  /// Stored as a byte, so the minutes value is limited to 0 to 255.
  /// </summary>
  public byte m_nMinutesBatteryLeft {
    set {
      steam_wrapPINVOKE.LowBatteryPower_t_m_nMinutesBatteryLeft_set(swigCPtr, value);
    } 
    get {
      byte ret = steam_wrapPINVOKE.LowBatteryPower_t_m_nMinutesBatteryLeft_get(swigCPtr);
      return ret;
    } 
  }

}
