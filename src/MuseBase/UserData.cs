// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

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

	private string personaName;

	/// <summary>A change of name after the first is logged.</summary>
	public string PersonaName {
		get { return personaName; }
		protected set {
			if (personaName != null && value != personaName)
				Debug.Log("Persona name: " + value);
			personaName = value;
		}
	}
	public string AvatarUrl { get; protected set; }
	public User RawUser { get; protected set; }
}
