/* ----------------------------------------------------------------------------
 * SWIG enum of the Steamworks API; the values are the native ones, which the
 * wrapper passes through as ints.
 * ----------------------------------------------------------------------------- */

public enum ELeaderboardDataRequest {
  k_ELeaderboardDataRequestGlobal = 0,
  k_ELeaderboardDataRequestGlobalAroundUser = 1,
  k_ELeaderboardDataRequestFriends = 2
}
