/* ----------------------------------------------------------------------------
 * SWIG enum of the Steamworks API; the values are the native ones, which the
 * wrapper passes through as ints.
 * ----------------------------------------------------------------------------- */

public enum EPersonaChange {
  k_EPersonaChangeName = 0x0001,
  k_EPersonaChangeStatus = 0x0002,
  k_EPersonaChangeComeOnline = 0x0004,
  k_EPersonaChangeGoneOffline = 0x0008,
  k_EPersonaChangeGamePlayed = 0x0010,
  k_EPersonaChangeGameServer = 0x0020,
  k_EPersonaChangeAvatar = 0x0040,
  k_EPersonaChangeJoinedSource = 0x0080,
  k_EPersonaChangeLeftSource = 0x0100,
  k_EPersonaChangeRelationshipChanged = 0x0200,
  k_EPersonaChangeNameFirstSet = 0x0400
}
