using UnityEngine;

/// <summary>
/// Makes the level's explosions: Boom puts a fireball of its prefab at a place, scaled by size, for
/// duration seconds per unit of size; Bang plays the blast sound there.
/// </summary>
public class ExplosionSystem : MonoBehaviour
{
	public static ExplosionSystem Instance;

	public GameObject fireball;
	public float duration = 1f;
	public AudioClip bang;

	void Awake() {
		Instance = this;
	}

	/// <summary>Returns the seconds until this fireball has burnt out.</summary>
	public float Boom(Vector3 position, float size) {
		float seconds = duration * size;
		if (fireball != null) {
			GameObject f = Instantiate(fireball, position, Quaternion.identity) as GameObject;
			f.transform.localScale = Vector3.one * size;
			Destroy(f, seconds);
		}
		return seconds;
	}

	public void Bang(Vector3 position) {
		AudioSource.PlayClipAtPoint(bang, position);
	}
}
