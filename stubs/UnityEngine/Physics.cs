// Stand-in for the Unity engine's physics (not the engine): every collider is a sphere around
// its centre, rigidbodies fall and take forces, and each fixed step sends the trigger and
// collision messages for the pairs that overlap.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
		/// <summary>Half the collider's largest extent in world units.</summary>
		internal virtual float Extent { get { return 0.5f; } }
		internal float WorldRadius
		{
			get { Vector3 s = transform.lossyScale; return Extent * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); }
		}
		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Extent { get { return radius; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override float Extent { get { return 0.5f * Mathf.Max(size.x, Mathf.Max(size.y, size.z)); } }
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f, height = 2f;
		internal override float Extent { get { return Mathf.Max(radius, height * 0.5f); } }
	}

	/// <summary>Moves without sliding along walls: nothing here blocks it.</summary>
	public class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2f;
		internal override float Extent { get { return Mathf.Max(radius, height * 0.5f); } }
		/// <summary>
		/// This stub always returns true. Unity reports whether the controller touched the ground
		/// during its last Move.
		/// </summary>
		public bool isGrounded { get { return true; } }
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool useGravity = true, isKinematic, detectCollisions = true, freezeRotation;
		internal Vector3 force;
		public void AddForce(Vector3 f) { force += f; }
		/// <summary>Bodies here do not turn, so only the force itself counts.</summary>
		public void AddForceAtPosition(Vector3 f, Vector3 position) { force += f; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		static List<Collider> Live()
		{
			return EngineHost.SceneObjects().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.GetComponents(typeof(Collider)).Cast<Collider>()).Where(c => c.enabled).ToList();
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, -1); }
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			return Live().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0
				&& (c.WorldCenter - position).magnitude <= radius + c.WorldRadius).ToArray();
		}

		static bool Detects(Collider c) { Rigidbody r = c.attachedRigidbody; return r == null || r.detectCollisions; }
		static bool Moves(Collider c, Rigidbody body) { return body != null || c is CharacterController; }

		/// <summary>One fixed step: bodies move, then each overlapping pair gets its messages.</summary>
		internal static void Step(float dt)
		{
			foreach (Rigidbody r in EngineHost.SceneObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null))
			{
				if (!r.isKinematic)
				{
					if (r.useGravity) r.velocity += gravity * dt;
					r.velocity += r.force / r.mass * dt;
					r.transform.position += r.velocity * dt;
				}
				r.force = Vector3.zero;
			}
			List<Collider> all = Live().Where(Detects).ToList();
			// Where each collider is, once per step: the contacts are found after the bodies moved.
			Rigidbody[] body = all.Select(c => c.attachedRigidbody).ToArray();
			Vector3[] center = all.Select(c => c.WorldCenter).ToArray();
			float[] radius = all.Select(c => c.WorldRadius).ToArray();
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (body[i] != null && body[i] == body[j]) continue;
					if (!Moves(a, body[i]) && !Moves(b, body[j])) continue;
					if ((center[i] - center[j]).magnitude > radius[i] + radius[j]) continue;
					var pair = new KeyValuePair<Collider, Collider>(a, b);
					now.Add(pair);
					bool trigger = a.isTrigger || b.isTrigger;
					bool enter = !touching.Contains(pair);
					// Solid pairs get only OnCollisionEnter here. Unity also sends OnCollisionStay
					// and OnCollisionExit.
					if (trigger) Both(a, b, enter ? "OnTriggerEnter" : "OnTriggerStay");
					else if (enter) Both(a, b, "OnCollisionEnter");
				}
			foreach (var gone in touching.Where(p => !now.Contains(p)).ToList())
				if (gone.Key.isTrigger || gone.Value.isTrigger) Both(gone.Key, gone.Value, "OnTriggerExit");
			touching = now;
		}

		static void Both(Collider a, Collider b, string message)
		{
			bool collision = message == "OnCollisionEnter";
			// The Collision built here holds only the other collider. Unity's also carries contact
			// points and relative velocity.
			if (a) a.SendMessage(message, collision ? (object)new Collision { collider = b } : b, SendMessageOptions.DontRequireReceiver);
			if (b) b.SendMessage(message, collision ? (object)new Collision { collider = a } : a, SendMessageOptions.DontRequireReceiver);
		}
	}
}
