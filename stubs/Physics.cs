// Stand-in for the game engine's camera, colliders and raycasts (UnityEngine): a plain orthographic
// view (100 screen pixels a world unit) and box colliders only. Not the engine; nothing is rendered.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
	}

	public class Camera : Behaviour
	{
		/// <summary>The first Camera on an active object tagged "MainCamera".</summary>
		public static Camera main => Host.objects.Where(o => o.activeSelf && o.tag == "MainCamera")
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>Screen z is the depth along the view.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + transform.rotation *
			new Vector3((p.x - Screen.width / 2f) / 100f, (p.y - Screen.height / 2f) / 100f, p.z);

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var v = transform.rotation.Inverse() * (p - transform.position);
			return new Vector3(v.x * 100f + Screen.width / 2f, v.y * 100f + Screen.height / 2f, v.z);
		}

		public Ray ScreenPointToRay(Vector3 p) =>
			new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.rotation * new Vector3(0, 0, 1));
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { public Vector3 size = new Vector3(1, 1, 1); }
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Transform transform => collider?.transform;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled BoxCollider on an active object along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			var o = ray.origin; var d = ray.direction;
			var hit = Nearest<BoxCollider>(c => Cast(new[] { o.x, o.y, o.z }, new[] { d.x, d.y, d.z },
				new[] { c.transform.position.x, c.transform.position.y, c.transform.position.z }, new[] { c.size.x, c.size.y, c.size.z }), maxDistance);
			hitInfo = new RaycastHit { collider = hit };
			return hit != null;
		}

		/// <summary>Enabled colliders of type T on active objects, nearest first by the given cast.</summary>
		internal static T Nearest<T>(Func<T, float?> cast, float maxDistance) where T : Behaviour =>
			Host.objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).Where(c => c.enabled)
				.Select(c => (c, t: cast(c))).Where(h => h.t <= maxDistance).OrderBy(h => h.t).Select(h => h.c).FirstOrDefault();

		/// <summary>Slab test of a ray against an axis-aligned box; a zero direction tests the point.</summary>
		internal static float? Cast(float[] origin, float[] direction, float[] centre, float[] size)
		{
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < origin.Length; i++)
			{
				float lo = centre[i] - size[i] / 2, hi = centre[i] + size[i] / 2;
				if (direction[i] == 0)
				{
					if (origin[i] < lo || origin[i] > hi) return null;
					continue;
				}
				float t1 = (lo - origin[i]) / direction[i], t2 = (hi - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return null;
			}
			return near;
		}
	}

	public static class Physics2D
	{
		/// <summary>A zero direction tests the point; otherwise the first rectangle along the ray.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity) =>
			new RaycastHit2D { collider = Physics.Nearest<BoxCollider2D>(c => Physics.Cast(new[] { origin.x, origin.y }, new[] { direction.x, direction.y },
				new[] { c.transform.position.x, c.transform.position.y }, new[] { c.size.x, c.size.y }), distance) };
	}
}
