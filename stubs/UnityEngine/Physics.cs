// A stand-in for the Unity engine, written for this project: the orthographic camera, colliders,
// raycasts and rigidbodies. Nothing moves by itself and nothing collides: the host moves objects
// and sends the trigger and collision messages.
using System;

namespace UnityEngine
{
	/// <summary>Orthographic: the view is 2 * orthographicSize high, around the camera's position.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>The first active, enabled Camera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
					foreach (Component c in go.components)
						if (c is Camera cam && Host.IsLive(cam))
							return cam;
				return null;
			}
		}

		/// <summary>Screen pixels (origin bottom-left) to world x/y; z is the camera's plus p.z.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = orthographicSize * 2, w = h * aspect;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * w, c.y + (p.y / Screen.height - 0.5f) * h, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float h = orthographicSize * 2, w = h * aspect;
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / w + 0.5f) * Screen.width, ((p.y - c.y) / h + 0.5f) * Screen.height, p.z - c.z);
		}

		/// <summary>A ray from the screen point on the camera's plane, along +z.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward);
		}
	}

	public struct Ray
	{
		Vector3 dir;

		public Ray(Vector3 origin, Vector3 direction) : this()
		{
			this.origin = origin;
			this.direction = direction;
		}

		public Vector3 origin { get; set; }

		public Vector3 direction
		{
			get { return dir; }
			set { dir = value.normalized; }
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Collider : Behaviour
	{
	}

	/// <summary>A box of size centred on its transform.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collider2D : Behaviour
	{
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		/// <summary>Host-side: the collision that Unity's physics would report with the other object.</summary>
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	/// <summary>Mass 1; a force changes the velocity by force / mass * 0.02.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force / mass * Host.FrameSeconds;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>
		/// The nearest active, enabled BoxCollider that the ray meets within maxDistance. A box
		/// that holds the ray's origin is not hit, as in Unity.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject go in Host.objects)
				foreach (Component c in go.components)
				{
					BoxCollider box = c as BoxCollider;
					float d;
					if ((object)box != null && Host.IsLive(box) && Meets(ray, box, out d) && d <= maxDistance && d < best)
					{
						best = d;
						hitInfo = new RaycastHit { collider = box, distance = d };
					}
				}
			return best != float.MaxValue;
		}

		// The slab test: where the ray enters the box, if it does ahead of its origin.
		static bool Meets(Ray ray, BoxCollider box, out float enter)
		{
			Vector3 o = ray.origin, d = ray.direction, c = box.transform.position, h = box.size * 0.5f;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
			float near = float.MinValue, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (ds[i] == 0)
				{
					if (os[i] < lo[i] || os[i] > hi[i])
					{
						enter = 0;
						return false;
					}
					continue;
				}
				float t1 = (lo[i] - os[i]) / ds[i], t2 = (hi[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			enter = near;
			return near <= far && near >= 0;
		}
	}

	public static class Physics2D
	{
		/// <summary>With a zero direction: the first active, enabled CircleCollider2D under the point.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			foreach (GameObject go in Host.objects)
				foreach (Component c in go.components)
				{
					CircleCollider2D circle = c as CircleCollider2D;
					if ((object)circle == null || !Host.IsLive(circle))
						continue;
					Vector2 d = origin - (Vector2)circle.transform.position;
					if (d.x * d.x + d.y * d.y <= circle.radius * circle.radius)
						return new RaycastHit2D { collider = circle };
				}
			return new RaycastHit2D();
		}
	}
}
