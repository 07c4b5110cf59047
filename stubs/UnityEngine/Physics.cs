// Stand-in of the Unity engine: plain physics. Bodies move by their velocity, drag slows them, colliders
// are axis-aligned boxes from their transforms, and new overlaps send the trigger and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public float mass = 1;
		public Vector3 centerOfMass;
		Vector3 acceleration, change;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: acceleration += force / mass; break;
				case ForceMode.Acceleration: acceleration += force; break;
				case ForceMode.Impulse: change += force / mass; break;
				case ForceMode.VelocityChange: change += force; break;
			}
		}

		/// <summary>
		/// No gravity is applied in this stub; Unity pulls each rigidbody whose useGravity is on,
		/// as it is by default.
		/// </summary>
		internal void Move(float dt)
		{
			velocity += change + acceleration * dt;
			change = acceleration = Vector3.zero;
			velocity *= Mathf.Clamp01(1 - drag * dt);
			transform.position += velocity * dt;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = t.gameObject.rigidbody;
					if (r != null) return r;
				}
				return null;
			}
		}

		internal virtual Vector3 Size { get { return Vector3.one; } }

		internal bool Live { get { return !destroyed && enabled && !gameObject.asset && gameObject.activeInHierarchy; } }

		/// <summary>The world box: the collider's size scaled and turned by its transform, boxed on the world axes.</summary>
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 h = Vector3.Scale(Size, transform.lossyScale) * 0.5f;
			Quaternion q = transform.rotation;
			Vector3 ax = q * new Vector3(h.x, 0, 0), ay = q * new Vector3(0, h.y, 0), az = q * new Vector3(0, 0, h.z);
			Vector3 e = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x),
				Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y),
				Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
			Vector3 c = transform.position;
			min = c - e;
			max = c + e;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Size { get { return size; } }
	}

	/// <summary>
	/// Tested as a unit box scaled by its transform in this stub; Unity uses the shape of its mesh.
	/// </summary>
	public class MeshCollider : Collider { }

	/// <summary>A wheel touches what lies under it within its radius; it does not collide as a box.</summary>
	public class WheelCollider : Collider
	{
		public float radius = 0.5f;
		public float brakeTorque;

		public bool isGrounded
		{
			get
			{
				RaycastHit hit;
				return Physics.Cast(transform.position, new Vector3(0, -1, 0), radius + 0.1f, ~0, attachedRigidbody, false, out hit);
			}
		}

		public float rpm
		{
			get
			{
				Rigidbody r = attachedRigidbody;
				return r == null ? 0 : Vector3.Dot(r.velocity, transform.forward) / (2 * (float)Math.PI * radius) * 60;
			}
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public Rigidbody rigidbody;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Rigidbody rigidbody;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
		}

		/// <summary>The nearest box hit; a collider that holds the ray's start is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			return Cast(origin, direction, distance, layerMask, null, true, out hitInfo);
		}

		/// <summary>
		/// Each collider is tested as its world-axis box from Bounds, which for a turned collider
		/// is larger than the collider, so a ray can hit here where Unity would miss.
		/// </summary>
		internal static bool Cast(Vector3 origin, Vector3 direction, float distance, int layerMask, Rigidbody ignore, bool triggers, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			bool found = false;
			foreach (Collider c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0 || (c.isTrigger && !triggers)) continue;
				if (ignore != null && c.attachedRigidbody == ignore) continue;
				Vector3 min, max;
				c.Bounds(out min, out max);
				float t;
				if (Enter(origin, d, min, max, out t) && t <= best)
				{
					best = t;
					found = true;
					hitInfo.collider = c;
					hitInfo.rigidbody = c.attachedRigidbody;
					hitInfo.distance = t;
					hitInfo.point = origin + d * t;
				}
			}
			return found;
		}

		static bool Enter(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t)
		{
			float near = 0, far = float.PositiveInfinity;
			bool inside = true;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (os[i] < mins[i] || os[i] > maxs[i]) inside = false;
				if (Math.Abs(ds[i]) < 1e-9f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) { t = 0; return false; }
					continue;
				}
				float a = (mins[i] - os[i]) / ds[i], b = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			t = near;
			return !inside && near <= far;
		}

		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (Component c in Engine.SceneComponents())
			{
				Collider col = c as Collider;
				if (col != null && !(col is WheelCollider) && col.Live) all.Add(col);
			}
			return all;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin, amax, bmin, bmax;
			a.Bounds(out amin, out amax);
			b.Bounds(out bmin, out bmax);
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}

		/// <summary>Moves the bodies, then sends OnTriggerEnter or OnCollisionEnter to both sides of each new overlap.</summary>
		internal static void Step(float dt)
		{
			List<Rigidbody> bodies = new List<Rigidbody>();
			foreach (Component c in Engine.SceneComponents())
			{
				if (c is Rigidbody && c.gameObject.activeInHierarchy) bodies.Add((Rigidbody)c);
			}
			foreach (Rigidbody r in bodies) r.Move(dt);
			List<Collider> all = Colliders();
			Rigidbody[] owners = all.ConvertAll(c => c.attachedRigidbody).ToArray();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					// Overlapping non-trigger bodies are only reported, never pushed apart or
					// slowed, where Unity resolves the contact.
					if ((owners[i] == null && owners[j] == null) || owners[i] == owners[j] || !Overlap(all[i], all[j])) continue;
					now.Add((all[i], all[j]));
					if (!contacts.Contains((all[i], all[j]))) entered.Add((all[i], all[j]));
				}
			}
			// Only enter messages are sent: a pair that stops overlapping just drops out of
			// contacts, with none of the exit or stay messages Unity sends.
			contacts.Clear();
			contacts.UnionWith(now);
			foreach ((Collider a, Collider b) in entered)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Engine.Send(Receiver(a), "OnTriggerEnter", b);
					Engine.Send(Receiver(b), "OnTriggerEnter", a);
				}
				else
				{
					Engine.Send(Receiver(a), "OnCollisionEnter", With(b));
					Engine.Send(Receiver(b), "OnCollisionEnter", With(a));
				}
			}
		}

		static GameObject Receiver(Collider c)
		{
			Rigidbody r = c.attachedRigidbody;
			return r != null ? r.gameObject : c.gameObject;
		}

		static Collision With(Collider other)
		{
			Collision c = new Collision();
			c.collider = other;
			c.rigidbody = other.attachedRigidbody;
			c.gameObject = Receiver(other);
			return c;
		}
	}
}
