/* ----------------------------------------------------------------------------
 * SWIG enum of the Steamworks API; the values are the native ones, which the
 * wrapper passes through as ints.
 * ----------------------------------------------------------------------------- */

public enum EAccountType {
  k_EAccountTypeInvalid = 0,
  k_EAccountTypeIndividual = 1,
  k_EAccountTypeMultiseat = 2,
  k_EAccountTypeGameServer = 3,
  k_EAccountTypeAnonGameServer = 4,
  k_EAccountTypePending = 5,
  k_EAccountTypeContentServer = 6,
  k_EAccountTypeClan = 7,
  k_EAccountTypeChat = 8,
  k_EAccountTypeP2PSuperSeeder = 9,
  k_EAccountTypeAnonUser = 10,
  k_EAccountTypeMax
}
