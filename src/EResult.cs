/* ----------------------------------------------------------------------------
 * SWIG enum of the Steamworks API; the values are the native ones, which the
 * wrapper passes through as ints.
 * ----------------------------------------------------------------------------- */

public enum EResult {
  /// <summary>
  /// Success is 1, not 0, so default(EResult) or a zeroed int field holds 0, which matches no
  /// member here.
  /// </summary>
  k_EResultOK = 1,
  k_EResultFail = 2,
  k_EResultNoConnection = 3,
  /// <summary>
  /// The numbering skips 4 after NoConnection; a native 4 cast to EResult is still a value of the
  /// type but has no name, and ToString prints it as the number.
  /// </summary>
  k_EResultInvalidPassword = 5,
  k_EResultLoggedInElsewhere = 6,
  k_EResultInvalidProtocolVer = 7,
  k_EResultInvalidParam = 8,
  k_EResultFileNotFound = 9,
  k_EResultBusy = 10,
  k_EResultInvalidState = 11,
  k_EResultInvalidName = 12,
  k_EResultInvalidEmail = 13,
  k_EResultDuplicateName = 14,
  k_EResultAccessDenied = 15,
  k_EResultTimeout = 16,
  k_EResultBanned = 17,
  k_EResultAccountNotFound = 18,
  k_EResultInvalidSteamID = 19,
  k_EResultServiceUnavailable = 20,
  k_EResultNotLoggedOn = 21,
  k_EResultPending = 22,
  k_EResultEncryptionFailure = 23,
  k_EResultInsufficientPrivilege = 24,
  k_EResultLimitExceeded = 25,
  k_EResultRevoked = 26,
  k_EResultExpired = 27,
  k_EResultAlreadyRedeemed = 28,
  k_EResultDuplicateRequest = 29,
  k_EResultAlreadyOwned = 30,
  k_EResultIPNotFound = 31,
  k_EResultPersistFailed = 32,
  k_EResultLockingFailed = 33,
  k_EResultLogonSessionReplaced = 34,
  k_EResultConnectFailed = 35,
  k_EResultHandshakeFailed = 36,
  k_EResultIOFailure = 37,
  /// <summary>
  /// The highest member is 38; any larger native code also arrives unnamed.
  /// </summary>
  k_EResultRemoteDisconnect = 38
}
