/*
 * Steers a flying agent. Every 0.1 seconds the Think coroutine builds a unit steering direction,
 * next, from a waypoint (or random evasion after a hit), obstacle avoidance and same-tag grouping.
 * Each frame LocalUpdate turns heading toward next, integrates velocity and moves the transform,
 * on every peer. In network games the host takes control and writes position, Euler angles and
 * next into the view's fields. Other peers read them in OnRemoteUpdate, and RemoteUpdate nudges
 * their simulated position toward the extrapolated remote one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MuseBase.Multiplayer;
using MuseBase.Multiplayer.Unity;
using MuseBase.Util;

public class WaypointSeeker : MonoBehaviour 
{
	/// <summary>
	/// View field id for next; position and Euler angles use ids 11 and 12.
	/// </summary>
	private const int NextField = 100;
	public float preferredRange = 100.0f;
	public float avoidRange = 50.0f;
	protected float invSqrAvoidRange;
	public float speed = 25.0f;
	public Vector3 velocity;
	public float turnSpeed = 0.2f;
	public float damping = 0.1f;
	public bool useGravity = true;
	public bool alwaysUpright = false;
	public float waypointWeight = 0.5f;
	public float avoidanceWeight = 0.25f;
	public float groupWeight = 0.25f;
	public float evadeTime = 1.0f;
	protected float remainingEvadeTime;
	public enum SeekerGoal { Seek, Evade }
	public SeekerGoal goal;
	protected Vector3 nextWaypoint;
	protected Transform me;
	protected Vector3 next = Vector3.forward;
	protected Vector3 heading = Vector3.forward;
	protected Vector3 avoid;
	protected Vector3 group;
	public string typeKey = "";
	public LayerMask avoidLayers = -1;
	protected int waypointIndex = -1;
	protected List<Vector3> waypoints = new List<Vector3>();
	protected bool alive = true;

	protected InterpolatedVector remotePosition;
	protected InterpolatedQuaternion remoteRotation;
	protected Vector3 networkHeading;
	protected long lastTimestamp;
	protected MuseRemoteObject remote;


	public virtual void Awake()
	{
		me = transform;
		heading = me.forward;
		invSqrAvoidRange = 1.0f/(avoidRange*avoidRange);

		remotePosition = new InterpolatedVector(me.position, 4.0f);
		remoteRotation = new InterpolatedQuaternion(me.localRotation, 4.0f);
	}

	public virtual void Start()
	{
		if(MuseMultiplayerGame.IsNetworkGame)
		{
			remote = GetComponent<MuseRemoteObject>();
			if(remote != null)
			{
				remote.onRemoteUpdate += OnRemoteUpdate;
				if(remote.MyView != null)
				{
	                if (!remote.IsLocal)
	                {
						me.localPosition = StandardFields.GetVector3(remote.MyView, 11);
						me.localRotation = Quaternion.Euler(StandardFields.GetVector3(remote.MyView, 12));

						remotePosition = new InterpolatedVector(me.position, 4.0f);
						remoteRotation = new InterpolatedQuaternion(me.localRotation, 4.0f);
	                }
	            }
			}
		}

		// Starting at its own position lets LocalUpdate advance to waypoints[0] on the first frame
		// waypoints exist, provided velocity is nonzero.
		nextWaypoint = me.position;
		velocity = me.forward * speed;

		StartCoroutine(Think ());
	}

	public virtual void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.green;

		Vector3 last = Vector3.zero;
		if(waypoints.Count > 0)
		{
			last = waypoints[waypoints.Count - 1];
		}

		foreach(Vector3 w in waypoints)
		{
			Gizmos.DrawSphere(w, 3.0f);
			Gizmos.DrawLine(last, w);
			last = w;
		}

		Gizmos.color = Color.blue;
		if(me)
		{
			Gizmos.DrawLine(me.position, nextWaypoint);
			Gizmos.color = Color.white;
			Gizmos.DrawLine(me.position, me.position + velocity * 4.0f);
		}

		if(remotePosition != null)
		{
			Gizmos.color = Color.red;
			Gizmos.DrawSphere(remotePosition.Value, 5.0f);
		}
	}

	public virtual IEnumerator Think()
	{
		while(alive)
		{
			if(goal == SeekerGoal.Seek)
			{
				Vector3 delta = nextWaypoint - me.position;
				next = delta.normalized * waypointWeight;
			}
			else
			{
				// remainingEvadeTime goes below zero only through LocalUpdate's decrement, and
				// then Seek resumes. While evading, next is not reset, so the previous tick's
				// direction feeds this tick's sum.
				if(remainingEvadeTime < 0.0f)
				{
					remainingEvadeTime = 0.0f;
					goal = SeekerGoal.Seek;
				}
				else
				{
					if(Random.value < 0.1f) { next = Random.onUnitSphere; }
				}
			}

			//	Avoidance
			if(avoidanceWeight > 0.0f)
			{
				Collider[] colliders = Physics.OverlapSphere(me.position, avoidRange, avoidLayers);
				avoid = Vector3.zero;
				foreach(Collider c in colliders)
				{
					if(c != collider && c.transform.parent != me)
					{
						Vector3 delta = c.transform.position - me.position;
						// The push has length avoidRange/distance: with avoidRange 50, a collider
						// 10 units away pushes 5 and one at 50 units pushes 1.
						delta = delta * (avoidRange / delta.sqrMagnitude);
						avoid -= delta;
					}
				}

				if(avoid.sqrMagnitude > 1.0f)
				{
					avoid.Normalize();
				}
				next += avoid * avoidanceWeight;
			}

			//	Grouping
			if(groupWeight > 0.0f)
			{
				Collider[] colliders = Physics.OverlapSphere(me.position, avoidRange);
				group = Vector3.zero;
				foreach(Collider c in colliders)
				{
					if(c != collider && c.tag == gameObject.tag)
					{
						Vector3 delta = c.transform.position - me.position;
						// Length becomes distance³/avoidRange², so farther neighbours weigh more:
						// at 25 units with avoidRange 50, 25*625/2500 = 6.25.
						delta = delta*( delta.sqrMagnitude * invSqrAvoidRange );
						group += delta;
					}
				}

				next += group.normalized * groupWeight;
			}

			// Weights only set the mix; next ends at unit length, or zero if every term cancelled.
			next.Normalize();


			yield return new WaitForSeconds(0.1f);
		}
	}
	
	public virtual void Update ()
	{
		LocalUpdate();

		if(MuseMultiplayerGame.IsNetworkGame)
		{
			// The host claims uncontrolled seekers and sends their state; other peers give up
			// control and correct toward it.
			if(MuseMultiplayerGame.Current.IsHost && remote != null)
			{
				if(remote.IsUncontrolled)
				{
					Debug.Log("Flyer takes control " + name);
		    		remote.TakeControl();
		    	}

		    	SendUpdate();
			}
			else if(remote != null)
			{
				if(remote.IsLocal) { remote.ReleaseControl(); }
				RemoteUpdate();
			}

			BroadcastMessage ("SetLocal", MuseMultiplayerGame.Current.IsHost, SendMessageOptions.DontRequireReceiver);
		}
	}

	private void RemoteUpdate()
	{
		remotePosition.Update();
		remoteRotation.Update();

		// Extrapolates the last received position along the sent next at speed for the time since
		// that data arrived.
		Vector3 rpPos = remotePosition.Value + networkHeading*speed*remotePosition.TimeSinceData;
		Vector3 correction = (rpPos - me.position) * MathLib.Clamp01(1.0f - (remotePosition.LerpWeight*0.5f));
		float csqmag = correction.sqrMagnitude;
		// Snaps when the correction exceeds 20 * speed (500 units at speed 25); otherwise each
		// axis moves at most speed/2 per second.
		if(csqmag > (speed*speed)*400.0f)
		{
			me.position = remotePosition.Value;
		}
		else
		{
			float maxCorrectionSpeed = speed*0.5f;
			correction = new Vector3(
				MathLib.Clamp(correction.x, -maxCorrectionSpeed, maxCorrectionSpeed),
				MathLib.Clamp(correction.y, -maxCorrectionSpeed, maxCorrectionSpeed),
				MathLib.Clamp(correction.z, -maxCorrectionSpeed, maxCorrectionSpeed));
			me.position = me.position + correction*Time.deltaTime;
		}
	}

	private void LocalUpdate()
	{
		float cosTurn = Vector3.Dot(heading, next);
		if(next != Vector3.zero && cosTurn < 1.0f)
		{
			// The turn per frame is at most turnSpeed*dt*(1 - cos): zero when aligned,
			// turnSpeed*dt at 90 degrees, twice that when opposite.
			heading = Vector3.RotateTowards(heading, next, turnSpeed*Time.deltaTime * (2.0f - (1.0f + cosTurn)), turnSpeed*Time.deltaTime);
		}

		if(alive)
		{
			// With damping, velocity settles where heading*speed equals velocity*damping, e.g.
			// 25/0.1 = 250 when gravity is ignored.
			velocity = velocity + heading * speed * Time.deltaTime;
		}

		if(useGravity)
		{
			velocity = velocity + Physics.gravity * Time.deltaTime * 0.5f;
		}

		Vector3 toWaypoint = nextWaypoint - me.position;
		if(waypoints.Count > 0)
		{
			// Advances once the waypoint is nearer than four seconds of travel at the current
			// velocity (100 units at 25 per second); the index wraps so the route loops.
			if(toWaypoint.sqrMagnitude < (velocity*4.0f).sqrMagnitude)
			{
				waypointIndex ++;
				if(waypointIndex >= waypoints.Count) { waypointIndex = 0; }
				nextWaypoint = waypoints[waypointIndex];
			}
		}

		me.position = me.position + velocity * Time.deltaTime;

		if(ShipManager.Instance && speed > 0.0f)
		{
			me.position -= new Vector3(0.0f, 0.0f, ShipManager.Instance.ForwardSpeed * Time.deltaTime * 0.5f);
		}

		if(damping > 0.0f)
		{
			velocity -= velocity * Time.deltaTime * damping;
		}

		if(goal == SeekerGoal.Evade && remainingEvadeTime >= 0.0f)
		{
			remainingEvadeTime -= Time.deltaTime;
		}

		if(alwaysUpright)
		{
			me.LookAt(me.position + new Vector3(heading.x, 0.0f, heading.z));
		}
		else
		{
			me.forward = heading;
		}
	}

	public virtual void OnHitBy(DamageSource d)
	{
		// Only the owning side reacts, and an evadeTime of zero or less disables evasion.
		if(remote == null || remote.IsLocal)
		{
			if(evadeTime > 0.0f)
			{
				next = UnityEngine.Random.onUnitSphere;
				remainingEvadeTime = evadeTime;
				goal = SeekerGoal.Evade;
			}
		}
	}

	private Vector3 lastSentNext = Vector3.zero;
	private bool neverUpdated = true;
	public void SendUpdate()
	{
		// Fields are written only when next changed since the last send, so position and angles go
		// out only then too.
		if(this && remote.IsLocal)
		{
			neverUpdated = false;

			Profiler.BeginSample("AllocateEvent");
			Vector3 euler = me.localEulerAngles;
			if(next != lastSentNext)
			{
				StandardFields.SetVector3(remote.MyView, 11, me.localPosition);
				StandardFields.SetVector3(remote.MyView, 12, euler);
				StandardFields.SetVector3(remote.MyView, NextField, next);

				lastSentNext = next;
			}
		    Profiler.EndSample();
		}
	}


	protected virtual void OnRemoteUpdate()
	{
		if(this && !remote.IsLocal)
		{
	    	Vector3 pos = StandardFields.GetVector3(remote.MyView, 11);
			Vector3 eul = StandardFields.GetVector3(remote.MyView, 12);
			Vector3 hdg = StandardFields.GetVector3(remote.MyView, NextField);

			networkHeading = hdg;

			// The first packet moves the transform straight to the received pose; the same point
			// is then added again below.
			if(neverUpdated)
			{
				remotePosition.AddDataPoint(pos);
				remoteRotation.AddDataPoint(Quaternion.Euler(eul));

				me.localPosition = pos;
				me.localRotation = Quaternion.Euler(eul);

				neverUpdated = false;
			}

			remotePosition.AddDataPoint(pos);
			remoteRotation.AddDataPoint(Quaternion.Euler(eul));
		}
	}
}
