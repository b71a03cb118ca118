// Stand-in for Unity's physics: Rigidbody and ConstantForce integrated each fixed step, box colliders as boxes,
// triggers (OnTriggerEnter on both sides), solid colliders that hold a body out of another, and Physics.Raycast.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RigidbodyConstraints { None = 0, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public float mass = 1f, drag, angularDrag = 0.05f;
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true, isKinematic, freezeRotation;
		public RigidbodyConstraints constraints;
		internal Vector3 force, torque;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void AddForce(float x, float y, float z) { force += new Vector3(x, y, z); }
		public void AddTorque(float x, float y, float z) { torque += new Vector3(x, y, z); }
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 force, relativeForce, torque, relativeTorque;
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
		/// <summary>
		/// Every collider other than BoxCollider gets a zero-size box at its transform position in
		/// this stub, whereas Unity's bounds enclose the collider's actual shape.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		public override Bounds bounds
		{
			get
			{
				Vector3 min = Vector3.one * float.MaxValue, max = Vector3.one * float.MinValue, h = size / 2;
				for (int i = 0; i < 8; i++)
				{
					Vector3 p = transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z));
					min = Vector3.Min(min, p); max = Vector3.Max(max, p);
				}
				return new Bounds((min + max) / 2, max - min);
			}
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 c, Vector3 s) { center = c; size = s; }
		public Vector3 min { get { return center - size / 2; } }
		public Vector3 max { get { return center + size / 2; } }
		public bool Contains(Vector3 p) { Vector3 a = min, b = max; return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z; }
		public bool Intersects(Bounds o) { Vector3 a = min, b = max, c = o.min, d = o.max; return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y && a.z <= d.z && b.z >= c.z; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 o, Vector3 d) { origin = o; direction = d.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
		public float distance;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();


		static IEnumerable<Collider> Live() { return Object.FindObjectsOfType<Collider>().Where(c => c.enabled); }

		/// <summary>One fixed step: forces move the bodies, solid boxes hold them apart, trigger overlaps send their messages.</summary>
		internal static void Step()
		{
			float dt = Time.fixedDeltaTime;
			foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>())
			{
				if (rb.isKinematic) { rb.force = rb.torque = Vector3.zero; continue; }
				Vector3 f = rb.force, t = rb.torque;
				foreach (ConstantForce cf in rb.GetComponents<ConstantForce>())
					if (cf.enabled) { f += cf.force + rb.transform.rotation * cf.relativeForce; t += cf.torque + rb.transform.rotation * cf.relativeTorque; }
				if (rb.useGravity) f += gravity * rb.mass;
				rb.velocity += f / rb.mass * dt;
				rb.velocity *= Mathf.Clamp01(1f - rb.drag * dt);
				if ((rb.constraints & RigidbodyConstraints.FreezePositionZ) != 0) rb.velocity = new Vector3(rb.velocity.x, rb.velocity.y, 0);
				rb.transform.position += rb.velocity * dt;
				// Rotation here freezes only when all three rotation flags are set, while Unity
				// freezes each axis on its own. Torque is divided by mass here; Unity uses the
				// body's inertia tensor.
				if (!rb.freezeRotation && (rb.constraints & RigidbodyConstraints.FreezeRotation) != RigidbodyConstraints.FreezeRotation)
				{
					rb.angularVelocity += t / rb.mass * dt;
					rb.angularVelocity *= Mathf.Clamp01(1f - rb.angularDrag * dt);
					if (rb.angularVelocity.sqrMagnitude > 0) rb.transform.rotation = Quaternion.AngleAxis(rb.angularVelocity.magnitude * dt * Mathf.Rad2Deg, rb.angularVelocity) * rb.transform.rotation;
				}
				rb.force = rb.torque = Vector3.zero;
			}
			Collider[] all = Live().ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if ((ra == null && rb == null) || (ra != null && ra == rb)) continue;
					Bounds ba = a.bounds, bb = b.bounds;
					if (!ba.Intersects(bb)) continue;
					// Only OnTriggerEnter is ever sent. Unity also sends OnTriggerStay,
					// OnTriggerExit and, for solid pairs, OnCollisionEnter.
					if (a.isTrigger || b.isTrigger) { now.Add((a, b)); continue; }
					Rigidbody body = ra != null && !ra.isKinematic ? ra : rb != null && !rb.isKinematic ? rb : null;
					if (body == null) continue;
					bool aMoves = body == ra;
					Bounds mine = aMoves ? ba : bb, other = aMoves ? bb : ba;
					// Overlap is resolved only along x or y, never z, with no bounce or friction,
					// unlike Unity's full 3D contact solver.
					float up = other.max.y - mine.min.y, down = mine.max.y - other.min.y, right = other.max.x - mine.min.x, left = mine.max.x - other.min.x;
					float m = Mathf.Min(up, down, right, left);
					Vector3 push = m == up ? new Vector3(0, up) : m == down ? new Vector3(0, -down) : m == right ? new Vector3(right, 0) : new Vector3(-left, 0);
					body.transform.position += push;
					Vector3 v = body.velocity;
					if (push.y > 0 && v.y < 0 || push.y < 0 && v.y > 0) v.y = 0;
					if (push.x > 0 && v.x < 0 || push.x < 0 && v.x > 0) v.x = 0;
					body.velocity = v;
				}
			foreach (var pair in now)
				if (!touching.Contains(pair)) { Enter(pair.Item1, pair.Item2); Enter(pair.Item2, pair.Item1); }
			touching.Clear();
			touching.UnionWith(now);
		}

		// OnTriggerEnter goes to the collider's object and to its rigidbody's, as in Unity.
		static void Enter(Collider self, Collider other)
		{
			if (self.destroyed || !self.gameObject.activeInHierarchy) return;
			self.gameObject.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.gameObject != self.gameObject && !rb.destroyed) rb.gameObject.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray, out hit, maxDistance, ~0); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in Live())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				// Hits are tested against the world-aligned bounds, not the rotated box, and leave
				// normal at zero; Unity tests the true shape and fills the normal.
				if (RayBox(ray, c.bounds, out float d) && d <= best) { best = d; found = true; hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) }; }
			}
			return found;
		}
		public static bool Raycast(Ray ray) { return Raycast(ray, out RaycastHit _); }
		public static bool Raycast(Ray ray, float maxDistance) { return Raycast(ray, out RaycastHit _, maxDistance); }
		public static bool Raycast(Vector3 origin, Vector3 dir, out RaycastHit hit, float maxDistance) { return Raycast(new Ray(origin, dir), out hit, maxDistance); }
		public static bool Raycast(Vector3 origin, Vector3 dir, float maxDistance) { return Raycast(new Ray(origin, dir), out RaycastHit _, maxDistance); }

		static bool RayBox(Ray r, Bounds b, out float dist)
		{
			float tmin = 0, tmax = float.PositiveInfinity;
			Vector3 mn = b.min, mx = b.max;
			for (int i = 0; i < 3; i++)
			{
				float o = r.origin[i], d = r.direction[i];
				// Because tmin starts at 0, a ray starting inside a box hits it at distance 0,
				// whereas Unity ignores colliders that contain the ray's origin.
				if (Mathf.Abs(d) < 1e-8f) { if (o < mn[i] || o > mx[i]) { dist = 0; return false; } continue; }
				float t1 = (mn[i] - o) / d, t2 = (mx[i] - o) / d;
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				tmin = Mathf.Max(tmin, t1); tmax = Mathf.Min(tmax, t2);
				if (tmin > tmax) { dist = 0; return false; }
			}
			dist = tmin;
			return true;
		}
	}
}
