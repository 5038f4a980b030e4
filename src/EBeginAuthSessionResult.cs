/* ----------------------------------------------------------------------------
 * SWIG enum of the Steamworks API; the values are the native ones, which the
 * wrapper passes through as ints.
 * ----------------------------------------------------------------------------- */

public enum EBeginAuthSessionResult {
  k_EBeginAuthSessionResultOK = 0,
  k_EBeginAuthSessionResultInvalidTicket = 1,
  k_EBeginAuthSessionResultDuplicateRequest = 2,
  k_EBeginAuthSessionResultInvalidVersion = 3,
  k_EBeginAuthSessionResultGameMismatch = 4,
  k_EBeginAuthSessionResultExpiredTicket = 5
}
