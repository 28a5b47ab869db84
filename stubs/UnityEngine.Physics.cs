// Stand-in for the Unity 4 engine (UnityEngine): an orthographic camera and box physics. A Collider
// is an axis-aligned box at its transform's position; a Rigidbody falls until its boxes would overlap
// another.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		/// <summary>Half the screen height, in world units.</summary>
		public float orthographicSize = 5;

		/// <summary>The camera of the object tagged MainCamera.</summary>
		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(); }
		}

		public static Camera mainCamera { get { return main; } }

		float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
		}

		/// <summary>Along +z from the camera's plane.</summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}

	public class Collider : Component
	{
		public Vector3 size = Vector3.one;

		internal bool Overlaps(Vector3 centre, Collider other)
		{
			Vector3 d = centre - other.transform.position;
			const float touch = 1e-4f;
			return Math.Abs(d.x) < (size.x + other.size.x) / 2 - touch && Math.Abs(d.y) < (size.y + other.size.y) / 2 - touch
				&& Math.Abs(d.z) < (size.z + other.size.z) / 2 - touch;
		}

		/// <summary>The distance at which the ray enters the box, or -1 (also when it starts inside).</summary>
		internal float Enter(Ray ray)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float o = ray.origin[axis], d = ray.direction[axis];
				float lo = transform.position[axis] - size[axis] / 2, hi = transform.position[axis] + size[axis] / 2;
				if (d == 0)
				{
					if (o < lo || o > hi) return -1;
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>As in Unity: the velocity shrinks by drag times the step, each step.</summary>
		public float drag;
		public RigidbodyConstraints constraints;

		/// <summary>A push away from the position (lowered by upwardsModifier), fading to nothing at the
		/// radius, as a force over one of Unity's 0.02 s physics steps on a mass of 1.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = (transform.position - explosionPosition).magnitude;
			Vector3 away = transform.position - (explosionPosition - Vector3.up * upwardsModifier);
			if (distance >= explosionRadius || away.magnitude == 0) return;
			velocity += away / away.magnitude * (explosionForce * (1 - distance / explosionRadius) * 0.02f);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		const float gravity = 9.81f;

		/// <summary>The nearest box that the ray meets within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (Collider c in Engine.Live<Collider>())
			{
				float t = c.Enter(ray);
				if (t < 0 || t > distance) continue;
				distance = t;
				hitInfo.collider = c;
				hitInfo.point = ray.origin + ray.direction * t;
			}
			return (object)hitInfo.collider != null;
		}

		/// <summary>The colliders whose centre lies within the radius.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Engine.Live<Collider>().Where(c => (c.transform.position - position).magnitude <= radius).ToArray();
		}

		internal static void Step(float dt)
		{
			if (dt <= 0) return;
			var all = Engine.Live<Collider>();
			foreach (Rigidbody body in Engine.Live<Rigidbody>())
			{
				Vector3 v = body.velocity;
				v.y -= gravity * dt;
				v = v * Math.Max(0, 1 - body.drag * dt);
				if ((body.constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
				Vector3 move = v * dt;
				Collider[] own = body.gameObject.Tree().SelectMany(g => g.components.OfType<Collider>()).ToArray();
				bool blocked = own.Any(c => all.Any(o => !own.Contains(o) && c.Overlaps(c.transform.position + move, o)));
				if (blocked) v = Vector3.zero;
				else body.transform.position += move;
				body.velocity = v;
			}
		}
	}
}
