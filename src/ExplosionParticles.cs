/*
 * Spawns a random number of ExplosionSystem booms of random size at random points inside an
 * ellipsoid around this object, plays one Bang at its centre, then destroys the object.
 */
using UnityEngine;

public class ExplosionParticles : MonoBehaviour 
{
	public int minParticles = 1;
	public int maxParticles = 1;
	public float minSize = 1.0f;
	public float maxSize = 1.0f;
	public Vector3 ellipse = Vector3.zero;

	void Start()
	{
		// The integer Range overload excludes its upper bound, hence maxParticles + 1.
		int numToSpawn = UnityEngine.Random.Range(minParticles, maxParticles + 1);
		Vector3 origin = transform.position;

		float delay = 0.0f;
		for(int i=0; i<numToSpawn; i++)
		{
			float d = ExplosionSystem.Instance.Boom(origin + Vector3.Scale(ellipse, UnityEngine.Random.insideUnitSphere), UnityEngine.Random.Range(minSize, maxSize));
			// Destroy waits for the largest value any Boom call returned; with no spawns it stays
			// 0.
			if(d > delay) { delay = d; }
		}

		ExplosionSystem.Instance.Bang(origin);

		Destroy(gameObject, delay);
	}
}
