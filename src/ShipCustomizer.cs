using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The screen before a level that allows it: one gun per mount of the ship, chosen from the
/// standard gun and the guns the campaign's upgrades on the way to the level allow, with the armor
/// earned; then on to the level, or back to the map. The choice is saved with the campaign.
/// </summary>
public class ShipCustomizer : MonoBehaviour
{
	public string selectedLevel;

	private MuseWindow window = new MuseWindow(new Rect(0, 0, 840, 480), "CustomizerPaper");

	void Awake()
	{
		window.Function = CustomizerWindow;
		window.Horizontal = MuseWindow.Position.Center;
		window.Vertical = MuseWindow.Position.Center;
		window.Close();
	}

	/// <summary>Counts the upgrades on the route to the level, and puts back the standard gun where
	/// a saved choice is no longer allowed.</summary>
	public void Open()
	{
		Campaign campaign = Campaign.Instance;
		campaign.CalculateUpgrades(campaign.BuildPath(selectedLevel));
		IDictionary<Guns.Location, Guns.Type> guns = campaign.GetGuns(selectedLevel);
		foreach (Guns.Location l in new List<Guns.Location>(guns.Keys)) {
			if (Left(guns[l], guns) < 0)
				guns[l] = Campaign.StandardGun;
		}
		window.Open();
	}

	public void Close()
	{
		window.Close();
	}

	/// <summary>How many more of this gun may be mounted: the standard gun has no limit.</summary>
	private int Left(Guns.Type type, IDictionary<Guns.Location, Guns.Type> guns)
	{
		if (type == Campaign.StandardGun)
			return int.MaxValue;
		int owned;
		Campaign.Instance.gunInventory.TryGetValue(type, out owned);
		foreach (Guns.Type mounted in guns.Values) {
			if (mounted == type)
				owned--;
		}
		return owned;
	}

	void OnGUI()
	{
		GUI.skin = MuseWinSettings.PrimarySkin;
		window.UpdatePosition();
		window.Draw();
	}

	private void CustomizerWindow(int id)
	{
		Campaign campaign = Campaign.Instance;
		IDictionary<Guns.Location, Guns.Type> guns = campaign.GetGuns(selectedLevel);
		GUILayout.Label(Strings.equipYourShip, "OptionsTitle");
		GUILayout.Label(Strings.dragAndDropSelections, "OptionsLabel");
		foreach (Guns.Location l in new List<Guns.Location>(guns.Keys)) {
			GUILayout.BeginHorizontal();
			GUILayout.Label(l + ": " + Strings.Get("gun" + guns[l]), "OptionsLabel");
			foreach (Guns.Type t in System.Enum.GetValues(typeof(Guns.Type))) {
				if (t != guns[l] && Left(t, guns) > 0 && GUILayout.Button(l + ": " + Strings.Get("gun" + t), "OptionsButton")) {
					if (MenuSounds.Instance)
						MenuSounds.Instance.PlaySmallClick();
					guns[l] = t;
				}
			}
			GUILayout.EndHorizontal();
		}
		GUILayout.Label(Strings.gunInventory, "OptionsLabel");
		foreach (KeyValuePair<Guns.Type, int> g in campaign.gunInventory)
			GUILayout.Label(Strings.Get("gun" + g.Key) + " x" + g.Value, "OptionsLabel");
		GUILayout.Label(Strings.armorUpgrades + ": " + campaign.armor, "OptionsLabel");
		GUILayout.BeginHorizontal();
		if (GUILayout.Button(Strings.backToMap, "OptionsButton")) {
			Menu.Instance.BackToMap();
		}
		GUILayout.FlexibleSpace();
		if (GUILayout.Button(Strings.startLevel, "OptionsButton")) {
			campaign.SaveToPrefs();
			Close();
			Menu.Instance.ProceedToLevel();
		}
		GUILayout.EndHorizontal();
	}
}
