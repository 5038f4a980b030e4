/*
 * Wraps a native Steam account identifier. Constructors and the Set family build or overwrite the
 * native value from an account ID, instance, universe and account type, or from a 64-bit value.
 * Queries forward the handle to steam_wrapPINVOKE. Managed equality and hashing are layered on the
 * native comparison entries: Equals defers to equals, and GetHashCode uses only the account ID.
 * The AccountID and AccountIDLong properties give short names to the get/set pairs for the 32-bit
 * account ID and the full 64-bit value.
 */
using System;
using System.Runtime.InteropServices;

public partial class CSteamID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CSteamID() : this(steam_wrapPINVOKE.new_CSteamID__SWIG_0(), true) {
  }

  /// <summary>
  /// Enum arguments are cast to int for the native call. C# does not check those casts, so an
  /// undefined enum value is passed through as its number.
  /// </summary>
  public CSteamID(uint unAccountID, EUniverse eUniverse, EAccountType eAccountType) : this(steam_wrapPINVOKE.new_CSteamID__SWIG_1(unAccountID, (int)eUniverse, (int)eAccountType), true) {
  }

  public CSteamID(uint unAccountID, uint unAccountInstance, EUniverse eUniverse, EAccountType eAccountType) : this(steam_wrapPINVOKE.new_CSteamID__SWIG_2(unAccountID, unAccountInstance, (int)eUniverse, (int)eAccountType), true) {
  }

  /// <summary>
  /// Builds the native ID directly from a 64-bit value. ConvertToUint64 reads that same form back.
  /// </summary>
  public CSteamID(ulong ulSteamID) : this(steam_wrapPINVOKE.new_CSteamID__SWIG_3(ulSteamID), true) {
  }

  internal static HandleRef getCPtr(CSteamID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSteamID() {
    Dispose();
  }

  /// <summary>
  /// Null and non-CSteamID arguments return false before any native call. Only a real CSteamID
  /// reaches the native equals, which may throw a pending native exception.
  /// </summary>
  public override bool Equals(object o) {

    if (o == null) return false;

    if (!(o is CSteamID)) return false;

    return this.equals((CSteamID)o);
  }

  /// <summary>
  /// The hash uses only the 32-bit account ID. IDs that differ only in universe, type or instance
  /// therefore share a hash bucket, and Equals separates them.
  /// </summary>
  public override int GetHashCode() {

    return this.GetAccountID().GetHashCode();
  }

  /// <summary>
  /// Reads and writes only the account ID part through GetAccountID and SetAccountID. The other
  /// parts of the native value are left to SetAccountID.
  /// </summary>
  public uint AccountID {
    get {
        return this.GetAccountID();
    }

    set {
        this.SetAccountID( value );
    }
  }

  /// <summary>
  /// Despite the name, this round-trips the whole 64-bit value through ConvertToUint64 and
  /// SetFromUint64, not just the account ID.
  /// </summary>
  public ulong AccountIDLong {
    get {
      return this.ConvertToUint64();
    }
    set {
      this.SetFromUint64( value );
    }
  }


  /// <summary>
  /// Set, InstancedSet and FullSet overwrite the native value in place. They differ only in which
  /// parts the caller supplies: account ID, instance, or a 64-bit identifier.
  /// </summary>
  public void Set(uint unAccountID, EUniverse eUniverse, EAccountType eAccountType) {
    steam_wrapPINVOKE.CSteamID_Set(swigCPtr, unAccountID, (int)eUniverse, (int)eAccountType);
  }

  public void InstancedSet(uint unAccountID, uint unInstance, EUniverse eUniverse, EAccountType eAccountType) {
    steam_wrapPINVOKE.CSteamID_InstancedSet(swigCPtr, unAccountID, unInstance, (int)eUniverse, (int)eAccountType);
  }

  public void FullSet(ulong ulIdentifier, EUniverse eUniverse, EAccountType eAccountType) {
    steam_wrapPINVOKE.CSteamID_FullSet(swigCPtr, ulIdentifier, (int)eUniverse, (int)eAccountType);
  }

  public void SetFromUint64(ulong ulSteamID) {
    steam_wrapPINVOKE.CSteamID_SetFromUint64(swigCPtr, ulSteamID);
  }

  public ulong ConvertToUint64() {
    ulong ret = steam_wrapPINVOKE.CSteamID_ConvertToUint64(swigCPtr);
    return ret;
  }

  public ulong GetStaticAccountKey() {
    ulong ret = steam_wrapPINVOKE.CSteamID_GetStaticAccountKey(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both CreateBlank methods rewrite this object's native value for the given universe instead of
  /// returning a new ID.
  /// </summary>
  public void CreateBlankAnonLogon(EUniverse eUniverse) {
    steam_wrapPINVOKE.CSteamID_CreateBlankAnonLogon(swigCPtr, (int)eUniverse);
  }

  public void CreateBlankAnonUserLogon(EUniverse eUniverse) {
    steam_wrapPINVOKE.CSteamID_CreateBlankAnonUserLogon(swigCPtr, (int)eUniverse);
  }

  public bool BBlankAnonAccount() {
    bool ret = steam_wrapPINVOKE.CSteamID_BBlankAnonAccount(swigCPtr);
    return ret;
  }

  public bool BGameServerAccount() {
    bool ret = steam_wrapPINVOKE.CSteamID_BGameServerAccount(swigCPtr);
    return ret;
  }

  public bool BContentServerAccount() {
    bool ret = steam_wrapPINVOKE.CSteamID_BContentServerAccount(swigCPtr);
    return ret;
  }

  public bool BClanAccount() {
    bool ret = steam_wrapPINVOKE.CSteamID_BClanAccount(swigCPtr);
    return ret;
  }

  public bool BChatAccount() {
    bool ret = steam_wrapPINVOKE.CSteamID_BChatAccount(swigCPtr);
    return ret;
  }

  public bool IsLobby() {
    bool ret = steam_wrapPINVOKE.CSteamID_IsLobby(swigCPtr);
    return ret;
  }

  public bool BIndividualAccount() {
    bool ret = steam_wrapPINVOKE.CSteamID_BIndividualAccount(swigCPtr);
    return ret;
  }

  public bool BAnonAccount() {
    bool ret = steam_wrapPINVOKE.CSteamID_BAnonAccount(swigCPtr);
    return ret;
  }

  public bool BAnonUserAccount() {
    bool ret = steam_wrapPINVOKE.CSteamID_BAnonUserAccount(swigCPtr);
    return ret;
  }

  public void SetAccountID(uint unAccountID) {
    steam_wrapPINVOKE.CSteamID_SetAccountID(swigCPtr, unAccountID);
  }

  public uint GetAccountID() {
    uint ret = steam_wrapPINVOKE.CSteamID_GetAccountID(swigCPtr);
    return ret;
  }

  public uint GetUnAccountInstance() {
    uint ret = steam_wrapPINVOKE.CSteamID_GetUnAccountInstance(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native int is cast back to the enum without validation, so a value with no named member
  /// still comes through as a number.
  /// </summary>
  public EAccountType GetEAccountType() {
    EAccountType ret = (EAccountType)steam_wrapPINVOKE.CSteamID_GetEAccountType(swigCPtr);
    return ret;
  }

  public EUniverse GetEUniverse() {
    EUniverse ret = (EUniverse)steam_wrapPINVOKE.CSteamID_GetEUniverse(swigCPtr);
    return ret;
  }

  public void SetEUniverse(EUniverse eUniverse) {
    steam_wrapPINVOKE.CSteamID_SetEUniverse(swigCPtr, (int)eUniverse);
  }

  public bool IsValid() {
    bool ret = steam_wrapPINVOKE.CSteamID_IsValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null val is sent as a zero pointer. Any exception the native side records during the call is
  /// rethrown here after the result is read, so the bool is returned only when nothing is pending.
  /// </summary>
  public bool equals(CSteamID val) {
    bool ret = steam_wrapPINVOKE.CSteamID_equals(swigCPtr, CSteamID.getCPtr(val));
    if (steam_wrapPINVOKE.SWIGPendingException.Pending) throw steam_wrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool notequals(CSteamID val) {
    bool ret = steam_wrapPINVOKE.CSteamID_notequals(swigCPtr, CSteamID.getCPtr(val));
    if (steam_wrapPINVOKE.SWIGPendingException.Pending) throw steam_wrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ordering follows the native comparison. lessthan and greaterthan use the same
  /// pending-exception check as equals.
  /// </summary>
  public bool lessthan(CSteamID val) {
    bool ret = steam_wrapPINVOKE.CSteamID_lessthan(swigCPtr, CSteamID.getCPtr(val));
    if (steam_wrapPINVOKE.SWIGPendingException.Pending) throw steam_wrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool greaterthan(CSteamID val) {
    bool ret = steam_wrapPINVOKE.CSteamID_greaterthan(swigCPtr, CSteamID.getCPtr(val));
    if (steam_wrapPINVOKE.SWIGPendingException.Pending) throw steam_wrapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
