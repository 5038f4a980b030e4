/* ----------------------------------------------------------------------------
 * SWIG enum of the Steamworks API; the values are the native ones, which the
 * wrapper passes through as ints.
 * ----------------------------------------------------------------------------- */

public enum ELeaderboardDisplayType {
  k_ELeaderboardDisplayTypeNone = 0,
  k_ELeaderboardDisplayTypeNumeric = 1,
  k_ELeaderboardDisplayTypeTimeSeconds = 2,
  k_ELeaderboardDisplayTypeTimeMilliSeconds = 3
}
