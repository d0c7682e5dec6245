// Stand-in for Unity's engine, written from what the scripts in src/ call: colliders, rays and the camera.
// A collider is the box of its object's position plus and minus half its localScale.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class MeshCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	/// <summary>A ray from a screen point into the screen (+z).</summary>
	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active collider box under the ray's point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (var c in Engine.Active<Collider>())
			{
				Vector3 p = c.transform.position, s = c.transform.localScale;
				if (Engine.Near(ray.origin.x - p.x, s.x) && Engine.Near(ray.origin.y - p.y, s.y)
					&& (hitInfo.transform == null || p.z - s.z / 2 < hitInfo.transform.position.z - hitInfo.transform.localScale.z / 2))
					hitInfo.transform = c.transform;
			}
			return hitInfo.transform != null;
		}
	}

	/// <summary>Maps screen to world plainly: a screen point is the world point with the same x, y and z.</summary>
	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Vector3 WorldToScreenPoint(Vector3 position) => position;
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
	}
}
