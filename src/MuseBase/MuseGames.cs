// Written for this build in place of the maker's library, which the repository lacks.
using System.Globalization;

namespace MuseBase
{
	/// <summary>
	/// The game's account on the online service: the signed-in user, the game record, and what
	/// the user owns.
	/// </summary>
	public static class MuseGames
	{
		public class UserInfo
		{
			public int Id;
			public string Name;
			public string GetName() { return Name; }
		}

		public class GameInfo
		{
			public int StandaloneVersion;
			public bool FullVersionPurchased;
		}

		/// <summary>The signed-in user, or null.</summary>
		public static UserInfo User { get; private set; }

		/// <summary>The address of the game's page.</summary>
		public static string BasePath { get { return MuseConfig.GamePageUrl; } }

		/// <summary>Signs in by name; the service gives the id. Null when it cannot.</summary>
		public static UserInfo Login(string name)
		{
			string id = MuseConfig.Request("LOGIN " + name);
			if (id == null)
				return null;
			User = new UserInfo { Id = int.Parse(id, CultureInfo.InvariantCulture), Name = name };
			return User;
		}

		/// <summary>The game record, asked for on each read; null offline.</summary>
		public static GameInfo Game
		{
			get
			{
				string version = MuseConfig.Request("GAME");
				if (version == null)
					return null;
				return new GameInfo {
					StandaloneVersion = int.Parse(version, CultureInfo.InvariantCulture),
					FullVersionPurchased = User != null && Owns(ItemsManager.FullVersion)
				};
			}
		}

		/// <summary>Whether the signed-in user owns the item.</summary>
		public static bool Owns(int itemId)
		{
			return User != null && MuseConfig.Request("OWNS " + User.Id + " " + itemId) == "1";
		}
	}
}
