// Stand-in for the Unity engine's physics (Rigidbody, Collider, Collision, Physics): the engine
// can't be had here. Plain physics: bodies move by their velocity each fixed step with no gravity,
// a flat ground at y = 0 stands in for the terrain, colliders are boxes, and new overlaps send
// OnTriggerEnter/OnTriggerExit or OnCollisionEnter to both objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>Radians per second, world axes.</summary>
		public Vector3 angularVelocity;
		public float mass = 1;

		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
		public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }
	}

	/// <summary>A box: center and size in the object's local space.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentT)
				{
					Rigidbody r = t.gameObject.GetComponent<Rigidbody>();
					if (r) return r;
				}
				return null;
			}
		}

		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.TransformPoint(center);
			Vector3 half = Vector3.Scale(size, transform.lossyScale) / 2;
			Quaternion q = transform.rotation;
			Vector3 r = q * Vector3.right, u = q * Vector3.up, f = q * Vector3.forward;
			Vector3 e = new Vector3(
				Math.Abs(r.x) * Math.Abs(half.x) + Math.Abs(u.x) * Math.Abs(half.y) + Math.Abs(f.x) * Math.Abs(half.z),
				Math.Abs(r.y) * Math.Abs(half.x) + Math.Abs(u.y) * Math.Abs(half.y) + Math.Abs(f.y) * Math.Abs(half.z),
				Math.Abs(r.z) * Math.Abs(half.x) + Math.Abs(u.z) * Math.Abs(half.y) + Math.Abs(f.z) * Math.Abs(half.z));
			min = c - e;
			max = c + e;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Rigidbody rigidbody;
		public Vector3 relativeVelocity;
		public Transform transform { get { return gameObject.transform; } }
	}

	public static class Physics
	{
		/// <summary>While false the physics step moves nothing (the pause asset turns it off).</summary>
		public static bool autoSimulation = true;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { touching.Clear(); autoSimulation = true; }

		internal static void Step(float dt)
		{
			if (!autoSimulation) return;
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (go.destroyed || !Engine.InScene(go) || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					if (c is Rigidbody body && !body.destroyed)
					{
						Transform t = body.transform;
						t.position += body.velocity * dt;
						Vector3 w = body.angularVelocity * dt * Mathf.Rad2Deg;
						if (w.magnitude > 0) t.rotation = Quaternion.Euler(w.x, w.y, w.z) * t.rotation;
						// Unity has no built-in ground. Here a body that sinks below y = 0 is put
						// back at 0 and loses only its downward speed, so it rests on that plane.
						if (t.position.y < 0) { t.position = new Vector3(t.position.x, 0, t.position.z); if (body.velocity.y < 0) body.velocity.y = 0; }
					}
					else if (c is Collider col && col.enabled && !col.destroyed) colliders.Add(col);
				}
			}
			Detect(colliders);
		}

		static void Detect(List<Collider> colliders)
		{
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			Vector3[] min = new Vector3[colliders.Count], max = new Vector3[colliders.Count];
			Rigidbody[] bodies = new Rigidbody[colliders.Count];
			for (int i = 0; i < colliders.Count; i++)
			{
				colliders[i].Bounds(out min[i], out max[i]);
				bodies[i] = colliders[i].attachedRigidbody;
			}
			List<Action> messages = new List<Action>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if (!bodies[i] && !bodies[j]) continue;
					if (bodies[i] == bodies[j]) continue;
					// Overlap is tested on world axis-aligned boxes from Bounds, so a rotated box
					// reaches further than its true shape, unlike Unity's oriented box tests.
					// Overlapping solid colliders are only reported, never pushed apart as Unity
					// would.
					if (min[i].x > max[j].x || min[j].x > max[i].x || min[i].y > max[j].y || min[j].y > max[i].y || min[i].z > max[j].z || min[j].z > max[i].z) continue;
					Collider a = colliders[i], b = colliders[j];
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Rigidbody ra = bodies[i], rb = bodies[j];
					if (a.isTrigger || b.isTrigger)
						messages.Add(() => { Enter(a, b, "OnTriggerEnter", b); Enter(b, a, "OnTriggerEnter", a); });
					else
					{
						Vector3 va = ra ? ra.velocity : Vector3.zero, vb = rb ? rb.velocity : Vector3.zero;
						messages.Add(() =>
						{
							Enter(a, b, "OnCollisionEnter", new Collision { gameObject = b.gameObject, rigidbody = rb, relativeVelocity = va - vb });
							Enter(b, a, "OnCollisionEnter", new Collision { gameObject = a.gameObject, rigidbody = ra, relativeVelocity = vb - va });
						});
					}
				}
			// Unlike Unity, no Stay messages and no OnCollisionExit are sent. Only pairs with a
			// trigger get an Exit, when they stop overlapping.
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && !a.destroyed && !b.destroyed)
					messages.Add(() => { Enter(a, b, "OnTriggerExit", b); Enter(b, a, "OnTriggerExit", a); });
			touching = now;
			foreach (Action m in messages) m();
		}

		/// <summary>Sent to the collider's object and, when it differs, to its rigidbody's object.</summary>
		static void Enter(Collider self, Collider other, string message, object value)
		{
			if (self.destroyed || !self.gameObject.activeInHierarchy) return;
			Engine.Send(self.gameObject, message, value, true);
			Rigidbody body = self.attachedRigidbody;
			if (body && body.gameObject != self.gameObject) Engine.Send(body.gameObject, message, value, true);
		}

		/// <summary>Hits non-trigger colliders the line starts outside of, and the ground.</summary>
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			Vector3 d = end - start;
			if (start.y >= 0 && end.y <= 0 && d.y != 0)
			{
				best = start.y / -d.y;
				hitInfo.point = start + d * best;
			}
			foreach (GameObject go in Engine.objects)
			{
				if (go.destroyed || !Engine.InScene(go) || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					// Triggers are skipped, whereas Unity's Linecast hits them by default, and no
					// layer mask is taken.
					if (!(c is Collider col) || col.isTrigger || !col.enabled) continue;
					col.Bounds(out Vector3 min, out Vector3 max);
					if (start.x >= min.x && start.x <= max.x && start.y >= min.y && start.y <= max.y && start.z >= min.z && start.z <= max.z) continue;
					float t0 = 0, t1 = 1;
					if (!Slab(start.x, d.x, min.x, max.x, ref t0, ref t1) || !Slab(start.y, d.y, min.y, max.y, ref t0, ref t1) || !Slab(start.z, d.z, min.z, max.z, ref t0, ref t1)) continue;
					if (t0 < best) { best = t0; hitInfo.point = start + d * t0; }
				}
			}
			return best <= 1;
		}

		static bool Slab(float s, float d, float min, float max, ref float t0, ref float t1)
		{
			if (Math.Abs(d) < 1e-7f) return s >= min && s <= max;
			float a = (min - s) / d, b = (max - s) / d;
			if (a > b) { float t = a; a = b; b = t; }
			t0 = Math.Max(t0, a);
			t1 = Math.Min(t1, b);
			return t0 <= t1;
		}
	}
}
