// Written for this build in place of the maker's library, which the repository lacks.
/// <summary>
/// The signed-in user as the game knows them, whatever platform signed them in.
/// </summary>
public class UserData
{
	/// <summary>
	/// The platform's own record of the user; for Steam, UserId is the 64-bit SteamID.
	/// </summary>
	public class User
	{
		public ulong UserId;
	}

	public static UserData LocalUser { get; set; }

	public string PersonaName { get; protected set; }
	public string AvatarUrl { get; protected set; }
	public User RawUser { get; protected set; }
}
