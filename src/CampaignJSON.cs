/*
 * Flattens a Campaign into plain arrays and hashtables for saving: per-level gun loadouts,
 * per-level cargo percentages, upgrades, unlocked entries and viewed tips. The parameterless
 * constructor leaves every field null.
 */
using System.Collections;
using System.Collections.Generic;

public class CampaignJSON {
	public IDictionary selectedGuns;
	public Upgrade[] upgrades;
	public string[] unlocked;
	public string[] tipsViewed;
	public IDictionary cargoPercent;

	public CampaignJSON(){}

	public CampaignJSON(Campaign c){
		selectedGuns = new Hashtable();
		cargoPercent = new Hashtable();
		// Loadouts are taken for every level in AllConfigs, not only for levels that have a cargo
		// entry.
		foreach(string level in c.AllConfigs().Keys){
			IDictionary<Guns.Location, Guns.Type> loadout = c.GetGuns(level);
			selectedGuns[level] = loadout;
		}
		foreach(string level in c.cargoPercent.Keys){
			cargoPercent[level] = c.cargoPercent[level];
		}
		upgrades = new List<Upgrade>(c.upgrades.Values).ToArray();
		unlocked = c.unlocked.ToArray();
		tipsViewed = c.tipsViewed.ToArray();
	}
}
