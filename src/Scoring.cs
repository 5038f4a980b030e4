using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mission's score: the cargo delivered and the time left (both only once the destination is
/// reached) and the points of each enemy type destroyed, each part floored on its own.
/// </summary>
public static class Scoring
{
	public static float CargoMultiplier = 1f;
	public static float KillMultiplier = 1f;
	public static float TimeMultiplier = 10f;

	public static Dictionary<string, int> EnemyPointValues = new Dictionary<string, int> {
		{ EnemyConstants.Duster, 100 },
		{ EnemyConstants.Ace, 200 },
		{ EnemyConstants.Gunship, 300 },
		{ EnemyConstants.Frigate, 500 }
	};

	public static int FinalScore;

	static bool Arrived {
		get { return MissionManager.Instance != null && MissionManager.Instance.DistanceToDestination <= 0f; }
	}

	public static void InitializeScore() {
		FinalScore = 0;
	}

	public static int GetCargoScore() {
		if (!Arrived || ShipManager.Instance == null || ShipManager.Instance.cargo == null)
			return 0;
		return Mathf.FloorToInt(ShipManager.Instance.cargo.currentCargo * CargoMultiplier);
	}

	public static int GetTimeScore() {
		if (!Arrived)
			return 0;
		return Mathf.FloorToInt((MissionManager.Instance.MaxTime - MissionManager.Instance.missionTime) * TimeMultiplier);
	}

	public static int GetTotalKillsFor(string type) {
		int kills = 0;
		if (MissionManager.Instance != null)
			MissionManager.Instance.kills.TryGetValue(type, out kills);
		return kills;
	}

	public static int GetKillScoreFor(string type) {
		return Mathf.FloorToInt(EnemyPointValues[type] * GetTotalKillsFor(type) * KillMultiplier);
	}

	public static void CalculateScore() {
		int score = GetCargoScore() + GetTimeScore();
		if (MissionManager.Instance != null) {
			foreach (string type in MissionManager.Instance.kills.Keys)
				score += GetKillScoreFor(type);
		}
		FinalScore = score;
	}

	/// <summary>Keeps the level's best score in the player's preferences.</summary>
	public static void SaveFinalScore() {
		string key = "HighScore" + Application.loadedLevelName;
		if (FinalScore > PlayerPrefs.GetInt(key, 0)) {
			PlayerPrefs.SetInt(key, FinalScore);
			PlayerPrefs.Save();
		}
	}
}
