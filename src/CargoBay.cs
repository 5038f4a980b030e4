/*
 * Tracks the ship's cargo, which the level can resize, which shrinks with each hit once life falls
 * below startLosingAt, and which the NoCargo scoring mode empties on death.
 */
using UnityEngine;

public class CargoBay : MonoBehaviour {
	public int maxCargo = 1000;
	public int currentCargo;
	public int damageLossMultiplier = 15;
	public float startLosingAt = 0.8f;

	private Target myTarget;

	/// <summary>
	/// Reciprocal of maxCargo, so PercentCargo multiplies instead of dividing; the default matches
	/// 1000 until Start recomputes it.
	/// </summary>
	private float invMax = 0.001f;

	public float PercentCargo {
		get { return currentCargo * invMax; }
	}

	void Awake(){
		currentCargo = maxCargo;
		myTarget = GetComponent(typeof(Target)) as Target;
	}
	
	void Start(){
		if(MissionManager.Instance && MissionManager.Instance.Level.cargo > 0){
			int newMax = MissionManager.Instance.Level.cargo;
			maxCargo = newMax;
			currentCargo = newMax;
		}
		invMax = 1f/maxCargo;
	}
	
	void OnHitBy(DamageSource d){
		if(MissionManager.Instance == null || ! MissionManager.Instance.MissionComplete){
			// The loss factor runs from 0.75 to 1.0 as life drops from startLosingAt to zero: life
			// 0.4 gives 0.5, then 0.875, so 10 damage removes floor(15*0.875*10) = 131.
			float damagedPercent = (startLosingAt - myTarget.NormalizedLife)/startLosingAt;
			if(damagedPercent>0){
				damagedPercent *= 0.25f;
				damagedPercent += 0.75f;
				currentCargo -= Mathf.FloorToInt(damageLossMultiplier * damagedPercent * d.damage);
				if(currentCargo < 0){
					currentCargo = 0;
				}
			}
		}
	}

	void OnShipDeath(){
		if(MissionManager.Instance != null && ! MissionManager.Instance.MissionComplete && MissionManager.Instance.Level.scoringMode == ScoringMode.NoCargo){
			currentCargo = 0;
		}
	}
}
