// Stand-in for Unity's physics (not Unity's code): every collider is a sphere at its transform's position; triggers, raycasts, rigidbodies moved by velocity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		internal virtual float Radius => 0;
		internal bool Live => !destroyed && enabled && go.activeInHierarchy;
	}

	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;

		internal override float Radius => radius;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = new Vector3 (1, 1, 1);

		internal override float Radius => MathF.Max (MathF.Abs (size.x), MathF.Max (MathF.Abs (size.y), MathF.Abs (size.z))) / 2;
	}

	public enum CollisionFlags
	{
		None = 0,
		Sides = 1,
		Above = 2,
		Below = 4
	}

	// Moves its object, never below the ground, which is flat at height 0 as the stand-in's Terrain.
	public class CharacterController : Collider
	{
		public float radius { get; set; } = 0.5f;
		public bool isGrounded { get; private set; }

		internal override float Radius => radius;

		public CollisionFlags Move (Vector3 motion)
		{
			var p = transform.position + motion;
			isGrounded = p.y <= 1e-4f;
			if (isGrounded)
				p.y = 0f;
			transform.position = p;
			return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
		}
	}

	// Moved by its velocity each frame; no gravity.
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; } = new Vector3 (0, 0, 0);
		public float mass { get; set; } = 1;

		public void AddForce (Vector3 force)
		{
			velocity = velocity + force * (Physics.step / mass);
		}

		// Pushes away from the point, weaker with distance; nothing beyond the radius.
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = (transform.position - explosionPosition).magnitude;
			if (explosionRadius > 0 && distance > explosionRadius)
				return;
			var d = transform.position - (explosionPosition - new Vector3 (0, upwardsModifier, 0));
			float length = d.magnitude;
			var direction = length > 1e-6f ? d * (1 / length) : new Vector3 (0, 1, 0);
			AddForce (direction * (explosionForce * (explosionRadius > 0 ? 1 - distance / explosionRadius : 1)));
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3 (0, -9.81f, 0);
		internal const float step = 0.02f;

		// Overlapping pairs (by collider ids) that had OnTriggerEnter.
		internal static readonly Dictionary<(int, int), (Collider a, Collider b)> touching = new Dictionary<(int, int), (Collider, Collider)> ();

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) => Cast (ray.origin, ray.direction, out hitInfo, maxDistance);

		// No layers here: every collider is on the default layer, which any mask the scripts use (-1) includes.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) => Cast (ray.origin, ray.direction, out hitInfo, maxDistance);

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => Cast (origin, direction, out hitInfo, maxDistance);

		// The nearest non-trigger collider the ray enters within maxDistance; colliders holding the origin are left out.
		static bool Cast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default (RaycastHit);
			float length = direction.magnitude;
			if (length < 1e-9f || maxDistance < 0)
				return false;
			var dir = direction * (1 / length);
			float best = float.PositiveInfinity;
			foreach (var c in Colliders ()) {
				if (c.isTrigger)
					continue;
				var toCenter = c.transform.position - origin;
				float r = c.Radius, along = Vector3.Dot (toCenter, dir), d2 = Vector3.Dot (toCenter, toCenter);
				if (d2 < r * r)
					continue;
				float off2 = d2 - along * along;
				if (along < 0 || off2 > r * r)
					continue;
				float t = along - MathF.Sqrt (r * r - off2);
				if (t <= maxDistance && t < best) {
					best = t;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return best < float.PositiveInfinity;
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius)
		{
			var found = new List<Collider> ();
			foreach (var c in Colliders ())
				if ((c.transform.position - position).magnitude <= radius + c.Radius)
					found.Add (c);
			return found.ToArray ();
		}

		// Enabled colliders on active objects, in creation order.
		static List<Collider> Colliders ()
		{
			var list = new List<Collider> ();
			foreach (var go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (c is Collider col && col.enabled)
							list.Add (col);
			return list;
		}

		// One physics step (0.02 s): rigidbodies move, then OnTriggerEnter/Stay/Exit for pairs where one is a trigger.
		internal static void Simulate ()
		{
			foreach (var go in Engine.objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (var c in go.components.ToArray ())
						if (c is Rigidbody rb)
							rb.transform.position = rb.transform.position + rb.velocity * step;
			var cols = Colliders ();
			var now = new List<(Collider, Collider)> ();
			var keys = new HashSet<(int, int)> ();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++) {
					Collider a = cols [i], b = cols [j];
					if (a.go == b.go || !(a.isTrigger || b.isTrigger))
						continue;
					if ((a.transform.position - b.transform.position).magnitude <= a.Radius + b.Radius) {
						now.Add ((a, b));
						keys.Add (Key (a, b));
					}
				}
			foreach (var pair in new List<KeyValuePair<(int, int), (Collider a, Collider b)>> (touching))
				if (!keys.Contains (pair.Key)) {
					touching.Remove (pair.Key);
					Send ("OnTriggerExit", pair.Value.a, pair.Value.b);
				}
			foreach (var (a, b) in now) {
				if (!a.Live || !b.Live)
					continue;
				bool stays = touching.ContainsKey (Key (a, b));
				touching [Key (a, b)] = (a, b);
				Send (stays ? "OnTriggerStay" : "OnTriggerEnter", a, b);
			}
		}

		static (int, int) Key (Collider a, Collider b) => a.id < b.id ? (a.id, b.id) : (b.id, a.id);

		// To the scripts of both objects, each receiving the other's collider; coroutine methods are started.
		static void Send (string message, Collider a, Collider b)
		{
			Deliver (a, message, b);
			Deliver (b, message, a);
		}

		static void Deliver (Collider self, string message, Collider other)
		{
			if (self.go.destroyed || !self.go.activeInHierarchy)
				return;
			foreach (var c in self.go.components.ToArray ())
				if (c is MonoBehaviour mb && !mb.destroyed)
					Engine.Dispatch (mb, message, true, other);
		}
	}
}
